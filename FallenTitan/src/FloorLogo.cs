/// <summary>
/// Floor icon states from 1: normal states 1–3, matching boss states 4–6.
/// </summary>
internal enum FloorLogo
{
	normalLock = 1,
	normalOpen,
	normalOpenLight,
	bossLock,
	bossOpen,
	bossOpenLight
}
