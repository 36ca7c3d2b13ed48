/// <summary>
/// Pairs a trigger id with a flag named is_end.
/// </summary>
public class TriggerState
{
	public int		triggerID;
	public bool		is_end;
}
