/// <summary>
/// Pairs a target role id with a boolean result, defaulting to zero and false.
/// </summary>
internal class challengeresult
{
	public uint targetRoleid = 0;
	public bool result = false;
	public challengeresult(){}
}
