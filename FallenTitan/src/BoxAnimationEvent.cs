/*
 * Called as an animation event, it finds the enclosing UI_OpenBox window, plays the box-opening
 * sound and has that window load its effect.
 */
using UnityEngine;

public class BoxAnimationEvent : MonoBehaviour {

    void OpenBoxEvent2()
    {
        // Searches this object and its parents, so the animated box must sit under the UI_OpenBox
        // window.
        UI_OpenBox opwin = NGUITools.FindInParents<UI_OpenBox>(this.gameObject);
        if (opwin != null)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/10082.mp3"));
            opwin.loadEffect();
        }
        
    }

}
