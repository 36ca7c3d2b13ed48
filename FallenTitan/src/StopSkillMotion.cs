/*
 * On begin, sends the owner to idle and ends the plug at once.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;

//立即停止当前技能
public class StopSkillMotion : SkillPlug
{
    public StopSkillMotion()
        : base()
	{		
	}

    public override void begin()
    {
        base.begin();
        owner.toIdle();
        end();
    }
}
