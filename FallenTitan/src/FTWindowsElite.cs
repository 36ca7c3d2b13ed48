/*
 * Holds the dungeon id and go flag set by JumpPoint's open callbacks.
 */
using ZalveFen;
using PBMessage;
using FallenTitan;

public class FTWindowsElite : GTWindow
{
	public int fbId;
	public bool is_go;
}
