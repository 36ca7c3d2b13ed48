/*
 * Makes the owner run, uncontrolled, in a random horizontal direction for the buff's duration,
 * then stops it.
 */
using UnityEngine;

/// <summary>
/// 恐惧的BUFF 角色会原地随机方向走动
/// </summary>
class KongJuEff : BuffEffect
{    
    public KongJuEff() : base()
    {       
    }

    /// <summary>
    /// 当buff生效时
    /// </summary>    
    public override void onBuffBegin()
    {
        base.onBuffBegin();

        // The key includes this instance's hash code, so removal in onBuffEnd clears exactly this
        // entry.
        m_Owner.addBodyState(BodyState.BS_NoControler, "KongJuEff" + GetHashCode());

        float dirX = UnityEngine.Random.Range(-1f, 1f);
        float dirZ = UnityEngine.Random.Range(-1f, 1f);
        m_Owner.dir = new Vector3(dirX, 0, dirZ);
        m_Owner.getAnim().gotoMotion(RoleMotionType.RMT_Run);
    }

    public override void onBuffEnd()
    {
        m_Owner.removeBodyState(BodyState.BS_NoControler, "KongJuEff" + GetHashCode());
        m_Owner.stop();
        base.onBuffEnd();
    }
} //class KongJuEff : BuffEffect
