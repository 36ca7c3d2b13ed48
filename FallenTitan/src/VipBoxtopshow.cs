/*
 * Loads a prefab from Resources, places it under the given parent at a fixed local offset, and
 * turns it toward the main scene camera, with the constructor launching the load as a coroutine on
 * the scene manager.
 */
using UnityEngine;
using System.Collections;

public class VipBoxtopshow
{
    private GameObject m_object;
    private Camera m_camera;

    public VipBoxtopshow(Transform parent)
    {
        // StartCoroutine runs the body up to its first yield at once, so the object already exists
        // when the constructor returns.
        FTSceneManager.GetManager().StartCoroutine(Loadobj(parent));
    }

    public IEnumerator Loadobj(Transform parent)
    {
        GameObject vipboxshow = Resources.Load("ui/scene_fb_battle/vipboxshow") as GameObject;

        m_object = Object.Instantiate(vipboxshow) as GameObject;
        m_object.transform.parent = parent;
        m_object.transform.localPosition = new Vector3(0f, 2.5f, 1f);
        m_object.name = "vipboxshow";
        m_object.transform.localScale = Vector3.one;

        m_camera = FTSceneManager.GetManager().getMainScene().getSceneCamera();
        // Taking the camera's negated forward makes the object face the camera.
        m_object.transform.forward = -m_camera.transform.forward;
        yield return 0;
    }

    private void Update()
    {
    }

}
