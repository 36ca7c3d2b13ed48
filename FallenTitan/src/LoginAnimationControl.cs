/*
 * Adds an event at the end of every clip named AnimationEvent0, AnimationEvent1 and so on,
 * numbered in the order the clips are enumerated. Only the first two names have handlers. One
 * plays "die" and shakes the screen, the other plays "idle".
 */
using UnityEngine; 
using FallenTitan;

public class LoginAnimationControl : MonoBehaviour {

	// Use this for initialization
    private Animation m_all_animation;
	void Start () {
        m_all_animation = gameObject.GetComponent<Animation>().animation;
        int i = 0;
        if (m_all_animation != null)
        {
            foreach (AnimationState tempTerm in m_all_animation)
            {
                AnimationEvent anim_event = new AnimationEvent();
                // The number follows the order in which the Animation enumerates its states, not
                // the clip names.
                anim_event.functionName = "AnimationEvent" + (i++);
                anim_event.time = tempTerm.length;
                tempTerm.clip.AddEvent(anim_event);
            }
            m_all_animation.Play("idle");
        }
    }

    void AnimationEvent0()
    {
        m_all_animation.Play("die");
        ScreenVibrotion.singleton().SceneVibration();
    }

    void AnimationEvent1()
    {
        m_all_animation.Play("idle");
    }
	
}
