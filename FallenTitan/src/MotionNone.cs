/// <summary>
/// Ends at once and passes the step on: runs m_last_motion on the next step, or raises TriggerEnd
/// when there is none.
/// </summary>
public class MotionNone : MotionBase
{
	public MotionNone()
	{
	}
	
	public override void Init( FTTRigger trigger )
	{
		if ( trigger == null )
			return;
	}
	
	public override void ExcuteStep( FTTRigger trigger, int step )
	{
		Is_End = true;

		if ( m_last_motion != null )
		{
			m_last_motion.Init( trigger );
			m_last_motion.ExcuteStep( trigger, step + 1 );
		}
		else
			ClientEvent.singleton().sendEvent( EventId.TriggerEnd, new EventTriggerCamera( trigger, step ) );
	}
}
