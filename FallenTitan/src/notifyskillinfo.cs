/*
 * Holds a skill identifier and its level as two plain public integer fields.
 */
using UnityEngine;

public class notifyskillinfo
{
	public int skillid;
	public int level;
}
