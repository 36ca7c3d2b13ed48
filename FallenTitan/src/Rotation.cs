/*
 * Spins its object about the z axis by angle degrees per physics step.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {

	public float angle = 0.5f;

	void Start () {
	
	}
	
	void FixedUpdate () {
		transform.Rotate(0, 0, angle);
	}
}
