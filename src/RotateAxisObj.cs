using UnityEngine;

public class RotateAxisObj : MonoBehaviour {

	public float Speed;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns about the local Y axis at Speed degrees per second, independent of frame rate.
		transform.Rotate (0, Speed * Time.deltaTime, 0);
	}
}
