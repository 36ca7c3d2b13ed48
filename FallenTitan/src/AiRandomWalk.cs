/// <summary>
/// AiRandomRun at a walk.
/// </summary>
internal class AiRandomWalk : AiRandomRun
{
	public AiRandomWalk(AiStateType type)
		: base(type)
	{
		this.m_MoveCommand = CharacterCommand.CC_Walk;
	}
}
