/// <summary>
/// Lists six outcomes an extend attempt can report, numbered from zero.
/// </summary>
internal enum ExtendReturn
{
	illegality,
	succeed,
	noGold,
	noDiamond,
	Extended,
	noExtendCondition
}
