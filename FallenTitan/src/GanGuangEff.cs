/*
 * Only calls the base begin and update hooks and adds no behaviour of its own.
 */
using UnityEngine;

class GanGuangEff : BuffEffect
{
	public GanGuangEff()
	{
	}

    public override void onBuffBegin()
    {
        base.onBuffBegin();
    }

    public override void update()
    {
        base.update();

    }
}
