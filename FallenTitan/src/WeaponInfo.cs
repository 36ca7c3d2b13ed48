/*
 * Plain mutable data holder for a weapon's name and its collider's node, size, center, rotation
 * and offset.
 */
using UnityEngine;

public class WeaponInfo {

	public string colliderNode;
	public Vector3 colliderSize;
	public Vector3 colliderCenter;
	/// <summary>
	/// Name starts as an empty string, but colliderNode stays null until assigned.
	/// </summary>
	public string name = string.Empty;
	public Vector3 colliderRotation = Vector3.zero;
	public Vector3 colliderOffset = Vector3.zero;
}
