/*
 * Rewrites a mesh's UVs by projecting each vertex's world-space x and y onto a fixed rectangle of
 * texture space. Start does the work only while RequiresSpecialAttention is set, and it clears
 * that flag, so the rewrite happens once until the flag is set again; ExecuteInEditMode lets this
 * also run in the editor. IsMainsail and FirstScreenGenua choose which vertices are processed:
 * from StartVertice, from index 847, or the whole mesh. Each path finds the world-space bounds of
 * its range, maps every vertex in that range linearly into the rectangle, and writes the result to
 * the static TextureUV2s and back to the mesh.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TextureApply : MonoBehaviour {
	
	public static Vector2[] TextureUV1s;
	/// <summary>
	/// Static, so every instance writes to the same field; after several Start calls it holds the
	/// UVs of whichever ran last.
	/// </summary>
	public static Vector2[] TextureUV2s;
	
	public bool IsMainsail;
	public bool RequiresSpecialAttention;
	public bool FirstScreenGenua;
	public float MorphAnimatedPercent;
	
	/// <summary>
	/// First vertex index that the genoa path scans and rewrites; lower vertices keep their UVs. It
	/// must be a valid index into mesh.vertices.
	/// </summary>
	public int StartVertice;
		

		
	static bool isFirst=true;

	void Start () {


		
		if(!RequiresSpecialAttention){
			return;	
	
		}
		// Cleared before the work, so the serialized flag stays off afterward and a later Start
		// returns early.
		RequiresSpecialAttention=false;		
		
		MeshFilter mf = (MeshFilter)gameObject.GetComponent(typeof(MeshFilter));
		// Reading .mesh gives this object its own mesh instance, so the UV edits do not alter the
		// shared mesh asset.
		Mesh mesh = mf.mesh;
		
		
		// Vertices are compared in world space, so the object's rotation and scale change which
		// vertices are extreme and what rectangle is fitted.
		Matrix4x4 localToWorld = transform.localToWorldMatrix;		
		


		
		if(!IsMainsail && !FirstScreenGenua){//genoa
			
			// Slots 0 to 3 hold min x, min y, max x and max y; they all start from vertex
			// StartVertice, so the scan has real values to compare against.
			int[] genuaPoints=new int[4];
			float[] genuaDimensions=new float[4];
			for(int i=0;i<4;i++){
				genuaPoints[i]=StartVertice;
				if(i%2==0){

					genuaDimensions[i]=localToWorld.MultiplyPoint3x4(mesh.vertices[StartVertice]).x;
				}else{
					genuaDimensions[i]=localToWorld.MultiplyPoint3x4(mesh.vertices[StartVertice]).y;
				}
				
				
				
			}
			
			// The comparisons are strict, so when several vertices tie for an extreme, the lowest
			// index is kept.
			for (int i = StartVertice;i < mesh.vertices.Length; i++) {

				if(genuaDimensions[0]> localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x   ){		
					genuaDimensions[0]= localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x;
					genuaPoints[0]=i;
				}				
				
				if(genuaDimensions[1]> localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y  ){
					genuaDimensions[1]= localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y;
					genuaPoints[1]=i;
				}			
				
				if(genuaDimensions[2]< localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x){
					genuaDimensions[2]= localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x;
					genuaPoints[2]=i;
				}
				if(genuaDimensions[3]< localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y){
					genuaDimensions[3]= localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y;
					genuaPoints[3]=i;
				}					
							
				
				
			}	
			
			
			// Height and width of the range's bounding box. If every vertex in the range shares
			// one y or one x, the divisor below is 0 and every v or u becomes NaN.
			float genuaHeigth=Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[genuaPoints[3]]).y-localToWorld.MultiplyPoint3x4(mesh.vertices[genuaPoints[1]]).y);
			float genuaWidth=Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[genuaPoints[2]]).x-localToWorld.MultiplyPoint3x4(mesh.vertices[genuaPoints[0]]).x);
			
			
	
			// Starts from the mesh's current UVs, so vertices below StartVertice keep theirs; the
			// assignment to mesh.uv at the end is what updates the mesh.
			TextureUV2s = mesh.uv;		
			for (int i = StartVertice;i < mesh.vertices.Length; i++) 
				{


					// a runs from 0 at the leftmost vertex to 1 at the rightmost.
					float a=(Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x-localToWorld.MultiplyPoint3x4(mesh.vertices[genuaPoints[0]]).x)/genuaWidth);
					
 				
					// u spans 0.117 to 0.7146; for example, a = 0.5 gives 0.117 + 0.2988 = 0.4158.
					TextureUV2s[i].x= 0.117f+a*0.5976f;

					
					float b=(Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y-localToWorld.MultiplyPoint3x4(mesh.vertices[genuaPoints[1]]).y)/genuaHeigth);
					
					// v spans 0.1563 to 0.8593; b = 1 at the top vertex gives 0.1563 + 0.703 =
					// 0.8593.
					TextureUV2s[i].y= 0.1563f+b*0.703f;
				
				}			
			
			

			mesh.uv = TextureUV2s;	
			
		}else  if(!FirstScreenGenua){//mainsail
			
			
			if(RequiresSpecialAttention){
	
				float heigth=Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[839]).y-localToWorld.MultiplyPoint3x4(mesh.vertices[841]).y);
				float width=Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[1084]).x-localToWorld.MultiplyPoint3x4(mesh.vertices[841]).x);
				
				
				TextureUV2s = mesh.uv;		
				for (int i = 839;i < mesh.vertices.Length; i++) 
					{
						

						float a=(Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x-localToWorld.MultiplyPoint3x4(mesh.vertices[841]).x)/width);
						
						
						TextureUV2s[i].x= 0.117f+a*0.5976f;
						
						
						
						
						float b=(Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y-localToWorld.MultiplyPoint3x4(mesh.vertices[841]).y)/heigth);
						
						TextureUV2s[i].y= 0.1563f+b*0.703f;
						
					}			
				mesh.uv = TextureUV2s;				
				
				
			}else{

	
				// Same bounds scan as the genoa path, but it starts from fixed vertex 847 instead
				// of StartVertice, so the mesh needs at least 848 vertices.
				int[] mainsailPoints=new int[4];
				float[] mainsailDimensions=new float[4];
				for(int i=0;i<4;i++){
					mainsailPoints[i]=847;
					if(i%2==0){
						
						mainsailDimensions[i]=localToWorld.MultiplyPoint3x4(mesh.vertices[847]).x;
					}else{
						mainsailDimensions[i]=localToWorld.MultiplyPoint3x4(mesh.vertices[847]).y;
					}
					
					
					
				}
			
				for (int i = 847;i < mesh.vertices.Length; i++) {
					
					if(mainsailDimensions[0]> localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x  ){
						mainsailDimensions[0]= localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x;
						mainsailPoints[0]=i;
					}
					if(mainsailDimensions[1]> localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y  ){		
						mainsailDimensions[1]= localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y;
						mainsailPoints[1]=i;
					}		
						
					
					if(mainsailDimensions[2]< localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x){
						mainsailDimensions[2]= localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x;
						mainsailPoints[2]=i;
					}
					if(mainsailDimensions[3]< localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y){
						mainsailDimensions[3]= localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y;
						mainsailPoints[3]=i;
					}		
						
				}	
				
				
								
				float heigth=Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[mainsailPoints[3]]).y-localToWorld.MultiplyPoint3x4(mesh.vertices[mainsailPoints[1]]).y);
				float width=Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[mainsailPoints[2]]).x-localToWorld.MultiplyPoint3x4(mesh.vertices[mainsailPoints[0]]).x);
				
				
				// Vertices below 847 keep their existing UVs.
				TextureUV2s = mesh.uv;		
				for (int i = 847;i < mesh.vertices.Length; i++) 
					{
						
						float a=(Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x-localToWorld.MultiplyPoint3x4(mesh.vertices[mainsailPoints[0]]).x)/width);
						
						
						TextureUV2s[i].x= 0.117f+a*0.5976f;
						
						
						
						
						float b=(Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y-localToWorld.MultiplyPoint3x4(mesh.vertices[mainsailPoints[1]]).y)/heigth);
						
						TextureUV2s[i].y= 0.1563f+b*0.703f;
						
					}			
				mesh.uv = TextureUV2s;	
			}

			
			

		}else{
			// Whole-mesh path: the bounds start from vertex 0 and cover every vertex, whatever the
			// value of IsMainsail.
			int[] Points=new int[4];
			float[] dimensions=new float[4];
			for(int i=0;i<4;i++){
				Points[i]=0;
				if(i%2==0){
					
					dimensions[i]=localToWorld.MultiplyPoint3x4(mesh.vertices[0]).x;
				}else{
					dimensions[i]=localToWorld.MultiplyPoint3x4(mesh.vertices[0]).y;
				}
				
				
				
			}
			
			for (int i = 0;i < mesh.vertices.Length; i++) {
				
				if(dimensions[0]> localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x   ){
					dimensions[0]= localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x;
					Points[0]=i;
				}
				if(dimensions[1]> localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y   ){				
					dimensions[1]= localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y;
					Points[1]=i;
				}
				
				if(dimensions[2]< localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x  ){
					dimensions[2]= localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x;
					Points[2]=i;
				}
				if(dimensions[3]< localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y ){				
					dimensions[3]= localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y;
					Points[3]=i;
				}
				
				
			}	
			
			
			
			
			float heigth=Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[Points[3]]).y-localToWorld.MultiplyPoint3x4(mesh.vertices[Points[1]]).y);
			float width=Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[Points[2]]).x-localToWorld.MultiplyPoint3x4(mesh.vertices[Points[0]]).x);
			

			

			// This is a fresh array rather than a copy of mesh.uv, and every vertex gets a new UV,
			// so no old values survive. The array is indexed by vertex, so the uv count must be at
			// least the vertex count.
			TextureUV2s = new Vector2[mesh.uv.Length];		
			for (int i = 0;i < mesh.vertices.Length; i++) 
				{

					float a=(Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[i]).x-localToWorld.MultiplyPoint3x4(mesh.vertices[Points[0]]).x)/width);
					
					
					TextureUV2s[i].x= 0.117f+a*0.5976f;



					float b=(Mathf.Abs(localToWorld.MultiplyPoint3x4(mesh.vertices[i]).y-localToWorld.MultiplyPoint3x4(mesh.vertices[Points[1]]).y)/heigth);
					
					TextureUV2s[i].y= 0.1563f+b*0.703f;
					
				}			
			mesh.uv = TextureUV2s;
			
			
		}

	}
	
	/// <summary>
	/// Empty; all of the UV work happens once, in Start.
	/// </summary>
	void Update () {
	
	}
	

}
