/*
 * Holds one vendor reward's id, name, count and icon path.
 */
using UnityEngine;
using ZalveFen;

public class VipVendor_Reward_Info 
{
	public int object_id;
	public string object_name;
	public int object_number;
	public string icon_path;
}
