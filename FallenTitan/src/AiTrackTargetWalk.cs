/// <summary>
/// AiTrackTarget at a walk.
/// </summary>
internal class AiTrackTargetWalk : AiTrackTarget
{
	public AiTrackTargetWalk(AiStateType type)
		: base(type)
	{
		this.m_MoveCommand = CharacterCommand.CC_Walk;
	}
}
