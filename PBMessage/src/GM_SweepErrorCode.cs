namespace PBMessage
{
	/// <summary>
	/// Result codes of a dungeon sweep (GM_SweepFBReturn.result).
	/// </summary>
	public enum GM_SweepErrorCode
	{
		SErrorCode_Success,
		SErrorCode_NoEnergy,
		SErrorCode_NoBackPack,
		SErrorCode_LowLv,
		SErrorCode_NoSweepFb,
	}
}
