using UnityEngine;

/// <summary>
/// Put on a character model shown in a window (the 3D previews of Crate3DTextrue,
/// Create3DModelToShow and the battle results): every clip other than the idle one gets an
/// end-of-clip event that goes back to idle, so a preview that plays an action settles again.
/// Double-hand weapons idle with "idle_a", as CharacterFashion plays them.
/// </summary>
public class FTAddAnimationEnent : MonoBehaviour
{
    public Profession m_profession;
    public int m_weaponId;
    /// <summary>
    /// Whether the preview may play the voice of its actions; the creating window sets it.
    /// </summary>
    public bool m_is_play_audio;

    private Animation m_all_animation;

    void Start()
    {
        m_all_animation = GetComponent<Animation>();
        if (m_all_animation == null)
        {
            return;
        }
        string idle = IdleName();
        foreach (AnimationState state in m_all_animation)
        {
            if (state.name == idle || state.clip == null)
            {
                continue;
            }
            AnimationEvent anim_event = new AnimationEvent();
            anim_event.functionName = "AnimationEventEnd";
            anim_event.time = state.length;
            state.clip.AddEvent(anim_event);
        }
        if (m_all_animation.GetClip(idle) != null)
        {
            m_all_animation.Play(idle);
        }
    }

    private string IdleName()
    {
        return CharacterFashion.getWeaponMotionGroup(m_weaponId) == EquipMotionType.MGT_DoubleHand ? "idle_a" : "idle";
    }

    void AnimationEventEnd()
    {
        if (m_all_animation != null && m_all_animation.GetClip(IdleName()) != null)
        {
            m_all_animation.CrossFade(IdleName());
        }
    }
}
