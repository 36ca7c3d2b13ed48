/*
 * Plain data for a compose stone: type, name, icon path, compose target.
 */
using UnityEngine;

public class PetComposeStone
{
	public int typeid;
	public string name;
	public string iconpath;
	public int composepetid;
	public int composenum;
	public int composepettype;
}
