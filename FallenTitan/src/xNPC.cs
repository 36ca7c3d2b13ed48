/*
 * Waits until the main scene reports it has loaded, then sends one create-NPC event carrying this
 * object, its id and its audio name. At start it sets the animation to cull based on renderers.
 */
using System;
using UnityEngine;

[AddComponentMenu("Fallentitan/Scene/NPC")]
public class xNPC : MonoBehaviour
{
    public string audioName;
    public int npcId;
    /// <summary>
    /// Stays false while Update polls the scene each frame. It is set once the event is sent, so
    /// the event goes out only one time.
    /// </summary>
    bool isGet;
    public enum Type
    {
        NPC,
        Monster,
    }
    public enum HatredType
    {
        Initiative,
        Passive,
    }
    public enum PatrolType
    {
        Circle,
        PingPong,
    }

    void Start()
    {
        Animation anim = gameObject.GetComponent<Animation>();
        if (anim != null)
        {
            // The animation is evaluated only while its renderers are visible.
            anim.cullingType = AnimationCullingType.BasedOnRenderers;
        }
    }

    void Update()
    {
        if (isGet == false)
        {
            FTSceneMain sceneMain = FTSceneManager.GetManager().getMainScene();

            if (sceneMain != null)
            {
                if (sceneMain.IsLoaded == true)
                {
                    PrefabNpcCreate npcCreate = new PrefabNpcCreate(gameObject, npcId, audioName);
                    ClientEvent.singleton().sendEvent(EventId.CE_CREATE_NPC, npcCreate);
                    isGet = true;
                }
            }
        }
    }
}
