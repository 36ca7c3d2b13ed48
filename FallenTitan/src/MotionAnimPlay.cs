/*
 * A trigger step that loads the object named for this step from an asset bundle, parents it to the
 * trigger, plays its Animation once and calls GoNext after the clip's length. All of this runs in
 * one coroutine on the scene manager.
 */
using System.Collections;
using UnityEngine;
using ZalveFen;

/// <summary>
/// Trigger step that plays the animated object named by the step's cameraAnim under the trigger,
/// and goes on when its animation has played once.
/// </summary>
public class MotionAnimPlay : MotionBase
{
    private GameObject m_animObj = null;

    public override void Init(FTTRigger trigger)
    {
    }

    public override void ExcuteStep(FTTRigger trigger, int step)
    {
        FTSceneManager.GetManager().StartCoroutine(Play(trigger, step));
    }

    private IEnumerator Play(FTTRigger trigger, int step)
    {
        // With no name for this step, nothing is loaded and the object kept from an earlier step
        // is played again.
        if (trigger.attribute.cameraAnim != null && step < trigger.attribute.cameraAnim.Length)
        {
            GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, trigger.attribute.cameraAnim[step], false));
            clearAnimObj();
            m_animObj = holder.obj;
        }
        if (m_animObj != null && trigger != null)
        {
            m_animObj.transform.parent = trigger.transform;
            Animation anim = m_animObj.GetComponentInChildren<Animation>();
            if (anim != null && anim.clip != null)
            {
                anim.Play();
                yield return new WaitForSeconds(anim.clip.length);
            }
        }
        else
        {
            Helper.LogError("MotionAnimPlay: no animation for step " + step);
        }
        // GoNext runs on every path, even when nothing played, so the trigger always moves on.
        GoNext(trigger, step);
    }

    public void clearAnimObj()
    {
        if (m_animObj != null)
        {
            Object.Destroy(m_animObj);
            m_animObj = null;
        }
    }
}
