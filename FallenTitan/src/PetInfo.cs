/*
 * Plain data for one owned pet: id, type, level, experience, advance.
 */
using UnityEngine;

public class PetInfo
{
	public long gmid;
	public string name;
	public int typeid;
	public int level;
	public int curexp;
	public int advance;
	public int isfight;
}
