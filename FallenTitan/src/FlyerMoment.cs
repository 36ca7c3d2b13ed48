/// <summary>
/// Eight flyer moments, with FM_None as zero and FT_SKillBegin as five.
/// </summary>
public enum FlyerMoment
{
	FM_None,
	FM_Hit,
	FM_GroundCollider,
	FM_ColliderSender,
	FM_SkillEnd,
	FT_SKillBegin,
	FM_JudgeHit,
	FM_PhysicCollide
}
