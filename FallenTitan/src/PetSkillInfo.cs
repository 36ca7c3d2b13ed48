/*
 * Plain data for one pet skill: id, name and description text.
 */
using UnityEngine;

public class PetSkillInfo
{
	public int skillid;
	public string skillname;
	public string describe;
}
