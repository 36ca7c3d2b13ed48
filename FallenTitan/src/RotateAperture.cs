/*
 * Spins this object about its local z axis, resetting the angle once it reaches 360.
 */
using UnityEngine;
/// <summary>
/// 大招光圈旋转
/// </summary>
public class RotateAperture : MonoBehaviour {
	private float z = 0f;
	public float speed = 180f;
	void Update () {
		z += speed * Time.deltaTime;
		
		if(z>=360f)
		{
			z = 0f;
		}
		transform.localEulerAngles = z * Vector3.forward;
	}
}
