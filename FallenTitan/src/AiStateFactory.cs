/// <summary>
/// Maps an AiStateType to a new state object. Every type in the skill range becomes an AiSkill, and
/// AST_Alert reuses AiIdle. Types with no case return null, and AiStateMachine.init skips those
/// without registering anything.
/// </summary>
public class AiStateFactory
{
	public AiStateFactory()
	{
	}

	public static AiStateBase createAiState(AiStateType type)
	{
		// Every type from AST_SkillBegin to AST_SkillEnd is a skill. This relies on those
		// enum values being contiguous and ordered.
		if (type >= AiStateType.AST_SkillBegin && type <= AiStateType.AST_SkillEnd)
		{
			return new AiSkill(type);
		}
		switch (type)
		{
		case AiStateType.AST_NoAction:
			return new AiNoAction(type);
		case AiStateType.AST_Idle:
			return new AiIdle(type);
		case AiStateType.AST_Attack:
			return new AiAttack(type);
		case AiStateType.AST_Track:
			return new AiTrackTarget(type);
		case AiStateType.AST_WalkTrack:
			return new AiTrackTargetWalk(type);
		case AiStateType.AST_Escape:
			return new AiEscape(type);
		case AiStateType.AST_Alert:
			return new AiIdle(type);
		case AiStateType.AST_ComboAttack:
			return new AiComboAttack(type);
		case AiStateType.AST_WalkBack:
			return new AiWalkBack(type);
		case AiStateType.AST_RunRandom:
			return new AiRandomRun(type);
		case AiStateType.AST_WalkRandom:
			return new AiRandomWalk(type);
		case AiStateType.AST_WeakIdle:
			return new AiWeak(type);
		default:
			return null;
		}
	}
}
