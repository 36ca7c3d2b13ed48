/*
 * Moves a pickup effect through its child TweenPosition from local zero to a target set by init,
 * then destroys itself and raises an experience event. init must run before Start, because Start
 * copies the target into the tween.
 */
using UnityEngine;
using FallenTitan;

public class GetItemEff
    : MonoBehaviour
{
    Vector3 m_TargetPos = Vector3.zero;
    // Use this for initialization
    void Start()
    {
        TweenPosition pos = GetComponentInChildren<TweenPosition>();
        if (pos == null)
            return;

        //init pos
        Vector3 worldPos = FTPlayerLocal.Instance().pos;
        Camera renderCamera = FTSceneManager.GetManager().getMainScene().getSceneCamera();
        if (renderCamera != null)
        {
            Vector3 near = renderCamera.WorldToScreenPoint(worldPos);
            near.z = 0.0f;

            pos.from = Vector3.zero;
            pos.to = m_TargetPos;
            // The tween only starts when the main scene has a camera; otherwise the effect stays
            // and never fires the event.
            pos.onFinished = moveFinishDel;
            pos.enabled = true;
        }
    }

    void moveFinishDel(UITweener tweenr)
    {
        GameObject.Destroy(gameObject);
        //通知升级
        ClientEvent.singleton().sendEvent(EventId.AddExpEvent, new CharacterExpType(2));
    }
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void init(Vector2 targetPos)
    {
        m_TargetPos.x = targetPos.x;
        m_TargetPos.y = targetPos.y;
    }
}
