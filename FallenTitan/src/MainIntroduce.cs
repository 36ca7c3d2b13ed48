/*
 * Slides a text banner in once the scene finishes loading, holds it for ten seconds, then slides
 * it out and deactivates it. Callers set the static m_introduceType and m_introduceText
 * beforehand. On EnterSceneFinished the label gets a localized heading for the type plus that
 * text, and the TweenPosition plays forward. OnLeftMoveEnd starts the FixedUpdate timer, which
 * plays the tween backwards with OnRightMoveEnd as finish handler. OnDestroy resets both statics,
 * so a later scene shows nothing unless they are set again.
 */
using UnityEngine;

public class MainIntroduce : MonoBehaviour
{
   public enum IntroduceType :int
    {
        IT_Relics,
        IT_GoldGBL,
        IT_None,
    }
    public static IntroduceType m_introduceType = IntroduceType.IT_None;
    public static string m_introduceText = string.Empty;
    bool now_start;
    float m_current_time;
    float m_show_time;
    TweenPosition tp;
    void Start()
    {
        ClientEvent.singleton().registerEvent(EventId.EnterSceneFinished,new ClientEvent.EventDelegate(EnterSceneIsFinshied));
    }
    void EnterSceneIsFinshied(EventId ID, EventBase data)
    {
        if (BattleBase.singleton() == null)
        {
            return;
        }
        // IT_None means no banner was requested, so the label and tween are left untouched.
        if (m_introduceType == IntroduceType.IT_None)
        {
            return;
        }       
        // now_start stays false until the slide-in tween reports it has finished.
        now_start = false;
        m_current_time = 0;
        m_show_time = 10f;
       UILabel uilabel =  transform.Find("Label").GetComponent<UILabel>();
       if (uilabel == null)
       {
           return;
       }
       uilabel.text = string.Empty;
       switch (m_introduceType)
       {
           case IntroduceType.IT_Relics:
               uilabel.text = Localization.Localize("PlayDis");
               break;
           case IntroduceType.IT_GoldGBL:
               uilabel.text = Localization.Localize("CheckpointDis");
               break;
           default:
               break;
       }
       uilabel.text += m_introduceText;
        tp = transform.GetComponent<TweenPosition>();
        tp.onFinished = new UITweener.OnFinished(OnLeftMoveEnd);
        tp.Play(true);
    }
    void FixedUpdate()
    {
        if (now_start)
        {
            m_current_time += Time.deltaTime;
            if (m_current_time >= m_show_time)
            {
                tp.Play(false);
                m_current_time = 0;
                now_start = false;
                tp.onFinished = new UITweener.OnFinished(OnRightMoveEnd);
            }        
        }
    }



    void OnLeftMoveEnd(UITweener tween)
    { 
        now_start = true;
    }

    void OnRightMoveEnd(UITweener tween)
    {
         this.gameObject.SetActive(false);
    }
    void OnDestroy()
    {
        m_introduceType = IntroduceType.IT_None;
        m_introduceText = string.Empty;
         ClientEvent.singleton().unregisterEvent(EventId.EnterSceneFinished, new ClientEvent.EventDelegate(EnterSceneIsFinshied));
    }
}
