/*
 * Destroys its own GameObject once the TweenPosition on it finishes, because Start names
 * ShowGainGoldEnd on this same object as the finish callback.
 */
using System;
using UnityEngine;

public class KillGainGold : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
        TweenPosition tweenScale = transform.GetComponent<TweenPosition>();
        if (tweenScale != null)
        {
            tweenScale.callWhenFinished = "ShowGainGoldEnd";
            tweenScale.eventReceiver = transform.gameObject;
        }
	}

    void ShowGainGoldEnd()
    {
        transform.gameObject.SetActive(false);
        UnityEngine.Object.Destroy(transform.gameObject);
    }
}
