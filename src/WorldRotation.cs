using UnityEngine;

public class WorldRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about the local Y axis at 0.3 degrees per second, so one full turn takes 1200 s
		// regardless of frame rate.
		transform.Rotate(new Vector3(0f,Time.deltaTime*0.3f,0f));
		
		
	}
}
