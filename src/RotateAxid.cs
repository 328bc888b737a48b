/*
 * Spins this object about its local Z axis at Speed degrees per second.
 */
using UnityEngine;

public class RotateAxid : MonoBehaviour {

	public float Speed;

	void Start () {

	}
	void Update () {
		transform.Rotate (0, 0, Speed * Time.deltaTime);
	}
}
