/*
 * Swaps the joystick's left and right controls while active by setting the joystick change flag on
 * begin and clearing it on end.
 */
using FallenTitan;
 
/// <summary>
/// 混乱，把左右按钮对调
/// </summary>
class BuffChaos : BuffEffect
{
    public BuffChaos()
    { }

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        FTJoyStick.GetJoyStick().setNeedChange(true);
    }

    public override void onBuffEnd()
    {
        FTJoyStick.GetJoyStick().setNeedChange(false);
        base.onBuffEnd();
    }
}
