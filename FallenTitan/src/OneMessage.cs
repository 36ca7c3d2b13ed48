/*
 * Plain holder for one message's object, positions, item id, line and height.
 */
using UnityEngine;

public class OneMessage
{
	public GameObject obj;
	
	public Vector3 obj_postion;
	public int itemId;
	public Vector3 postion;
	public int line;
	public float hight;	
}
