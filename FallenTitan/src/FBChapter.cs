/// <summary>
/// Chapter ids with gaps; implicit values give FBC_Devil 13 and FBC_TRAP 22.
/// </summary>
public enum FBChapter
{
	FBC_NORMAL_BEGIN = 1,
	FBC_NORMAL_END = 7,
	FBC_KEEPLOVER = 8,
	FBC_Elite = 12,
	FBC_Devil,
	FBC_Gobin = 21,
	FBC_TRAP,
	FBC_GangFB = 24
}
