/*
 * Checks what TextureApply's Start does to a sail's mesh UVs. Each test builds a sail whose UVs
 * are (i, 1) and whose TextureApply is flagged RequiresSpecialAttention, then sets one option and
 * sends Start. AssertMapped then checks that vertices from a chosen index on are scaled into a
 * fixed texture rectangle over their world bounds, and that the flag is cleared. The last test
 * checks that Start keeps the same UV array when no attention is needed, and after a first
 * mapping.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TextureApplyTests
{
	static GameObject Sail(Vector3[] vertices)
	{
		GameObject sail = new GameObject();
		// (i, 1) gives every unmapped vertex a distinct UV, so a vertex that was mapped by mistake
		// shows up.
		sail.AddComponent<MeshFilter>().mesh = new Mesh { vertices = vertices, uv = vertices.Select((v, i) => new Vector2 { x = i, y = 1 }).ToArray() };
		sail.AddComponent<TextureApply>().RequiresSpecialAttention = true;
		return sail;
	}

	static Mesh MeshOf(GameObject sail)
	{
		return ((MeshFilter)sail.GetComponent(typeof(MeshFilter))).mesh;
	}

	static TextureApply ApplyOf(GameObject sail)
	{
		return (TextureApply)sail.GetComponent(typeof(TextureApply));
	}

	// The vertices from `from` on span the sail area of the texture over their world bounds; those before keep their own UVs (i, 1).
	static void AssertMapped(GameObject sail, Vector3[] world, int from)
	{
		Vector3[] area = world.Skip(from).ToArray();
		float xMin = area.Min(v => v.x), width = area.Max(v => v.x) - xMin;
		float yMin = area.Min(v => v.y), height = area.Max(v => v.y) - yMin;
		Vector2[] uv = MeshOf(sail).uv;
		Assert.Equal(world.Length, uv.Length);
		for (int i = 0; i < world.Length; i++) {
			// The expected rectangle runs from 0.117 to 0.7146 in u and from 0.1563 to 0.8593 in
			// v, checked to 1e-4.
			Assert.Equal(i < from ? i : 0.117 + 0.5976 * (world[i].x - xMin) / width, uv[i].x, 1e-4);
			Assert.Equal(i < from ? 1 : 0.1563 + 0.703 * (world[i].y - yMin) / height, uv[i].y, 1e-4);
		}
		Assert.False(ApplyOf(sail).RequiresSpecialAttention);
	}

	[Fact]
	public void GenoaMapsItsVerticesFromStartVertice()
	{
		// Vertices 2 to 6 span x 0..3 and y 0..6, so (1.5, 3) should get u 0.117+0.5976*0.5=0.4158
		// and v 0.1563+0.703*0.5=0.5078; the two far-off vertices before them would widen those
		// bounds if included.
		Vector3[] vertices = {
			new Vector3(-10, 50, 0), new Vector3(30, -5, 2),
			new Vector3(0, 0, 0), new Vector3(3, 0, 0.5f), new Vector3(0, 6, 0.1f), new Vector3(1.5f, 3, 0.3f), new Vector3(0.8f, 1.2f, 0)
		};
		GameObject sail = Sail(vertices);
		ApplyOf(sail).StartVertice = 2;
		sail.SendMessage("Start");
		AssertMapped(sail, vertices, 2);
	}

	[Fact]
	public void MainsailMapsItsVerticesFrom847()
	{
		// The first 847 vertices lie far from the last 53, which sit in a small patch.
		Vector3[] vertices = Enumerable.Range(0, 900)
			.Select(i => i < 847 ? new Vector3(-1 - i, 20 + i, 0) : new Vector3((i % 7) * 0.5f, (i - 847) * 0.2f, i % 3))
			.ToArray();
		GameObject sail = Sail(vertices);
		ApplyOf(sail).IsMainsail = true;
		sail.SendMessage("Start");
		AssertMapped(sail, vertices, 847);
	}

	[Fact]
	public void FirstScreenGenoaMapsAllVerticesByTheirWorldPosition()
	{
		Vector3[] vertices = { new Vector3(0, 0, 0), new Vector3(6, 0, 0.1f), new Vector3(0, 3, 0.5f), new Vector3(1.2f, 0.8f, 0) };
		GameObject sail = Sail(vertices);
		ApplyOf(sail).FirstScreenGenua = true;
		// A 90 degree turn about Z carries (x, y, z) to (-y, x, z), which the expected positions
		// repeat, so the mapping must use world positions.
		sail.transform.Rotate(new Vector3(0, 0, 90));
		sail.SendMessage("Start");
		AssertMapped(sail, vertices.Select(v => new Vector3(-v.y, v.x, v.z)).ToArray(), 0);
	}

	[Fact]
	public void StartLeavesTheUVsOfASailThatNeedsNoAttention()
	{
		GameObject sail = Sail(new[] { new Vector3(0, 0, 0), new Vector3(1, 2, 0), new Vector3(2, 1, 0) });
		Vector2[] uv = MeshOf(sail).uv;
		ApplyOf(sail).RequiresSpecialAttention = false;
		sail.SendMessage("Start");
		Assert.Same(uv, MeshOf(sail).uv);

		ApplyOf(sail).RequiresSpecialAttention = true;
		sail.SendMessage("Start");
		uv = MeshOf(sail).uv;
		// After the first mapping clears the flag, a second Start must leave the array in place.
		sail.SendMessage("Start");
		Assert.Same(uv, MeshOf(sail).uv);
	}
}
