/*
 * A window type with only an empty constructor.
 */
using ZalveFen;
using PBMessage;
using FallenTitan;

public class FTWinodowsFBReward : GTWindow
{
	public FTWinodowsFBReward()
	{
	}
}
