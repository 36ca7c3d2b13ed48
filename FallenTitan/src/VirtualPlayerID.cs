/// <summary>
/// Enum backed explicitly by int; enSystemPlayer is its only member, valued zero.
/// </summary>
public enum VirtualPlayerID : int
{
	//// 系统
	enSystemPlayer  = 0,

}
