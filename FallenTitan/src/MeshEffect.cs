/*
 * Shows an animated mesh effect attached to the owner during a skill step. loadParam records the
 * clip name and starts a coroutine on the scene manager that loads the FBX from an asset bundle,
 * so m_Object stays null until loading completes and every user checks for that. begin and end
 * toggle the object's active state, Update ends the step once a non-looping clip has played
 * through, and onDestory destroys the object.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections;
using ZalveFen;
public class MeshEffect : SkillPlug
{
    private GameObject m_Object;


    /// <summary>
    /// Name of the clip inside the loaded mesh that animState looks up and Update watches.
    /// </summary>
    private string m_ClipName = "Take 001";


    public MeshEffect() { }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (xmlData.HasAttribute("clipName"))
        {
            m_ClipName = xmlData.GetAttribute("clipName");
        }
        // loadParam returns true before the effect exists, because the object is only assigned
        // after the asynchronous load yields back.
        FTSceneManager.GetManager().StartCoroutine(loadEffect(xmlData));
        return true;
    }

    private IEnumerator loadEffect(XmlElement xmlData)
    {
        string resName = xmlData.GetAttribute("resName");
        Vector3 offest = Vector3.zero;
        if (xmlData.HasAttribute("offset"))
        {
            offest = Helper.stringToVector3(xmlData.GetAttribute("offset"));
        }
        bool isLoop = false;
        if (xmlData.HasAttribute("loop"))
        {
            isLoop = Convert.ToBoolean(xmlData.GetAttribute("loop"));
        }

        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        // The asset path is anim/skillEffct/ plus resName plus .fbx; the holder receives the
        // created object when the inner coroutine completes.
        string fbxFileName = "anim/skillEffct/" + resName + ".fbx";
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, fbxFileName, true));
        m_Object = holder.obj;

        try
        {
            if (isLoop)
            {
                this.animState.wrapMode = WrapMode.Loop;
            }
            else
            {
                // ClampForever holds the last frame while the state time keeps growing, which lets
                // Update detect the end by comparing time with length.
                this.animState.wrapMode = WrapMode.ClampForever;
            }
            // The object is hidden until begin() activates it, or shown now if begin() already ran.
            m_Object.SetActive(this.isActive());
            GameObject ownerObj = owner.obj;
            Transform objTran = m_Object.transform;
            Transform ownerTran = ownerObj.transform;
            Transform par = ownerTran.FindChild(SkillManager.name);
            // Parents the effect under the owner's child named SkillManager.name, then places it
            // at the configured offset with no local rotation.
            objTran.parent = par.transform;
            m_Object.transform.localPosition = offest;
            m_Object.transform.localRotation = Quaternion.identity;
            foreach (AnimationState aState in m_Object.animation)
            {
                Helper.setAnimSpeed(aState, owner.motionSpeed);
            }
            GTSceneManager.SetLayerRecursively(m_Object, GTSceneManager.GetLayer(owner.layer));
        }
        catch (Exception e)
        {
            // Any failure while configuring, such as the owner lacking that child, logs the
            // exception and destroys the loaded object.
            Helper.Log(e.ToString());
            UnityEngine.Object.Destroy(m_Object);
        }
        yield break;
    }
    private AnimationState animState
    {
        get
        {
            if (m_Object == null)
            {
                return null;
            }
            return m_Object.animation[m_ClipName];
        }
    }
    public override void onDestory(bool immediate)
    {
        base.onDestory(immediate);
        if (m_Object != null)
        {
            UnityEngine.Object.Destroy(m_Object);
        }
    }
    public override void begin()
    {
        base.begin();
        if (m_Object != null)
        {
            m_Object.SetActive(true);
        }
    }
    protected override void end()
    {
        if (m_Object != null)
        {
            m_Object.SetActive(false);
        }
        base.end();
    }
    public override void Update()
    {
        base.Update();
        if (!this.isActive())
        {
            return;
        }
        if (this.animState == null)
        {
            return;
        }
        // Looping effects never end the step from here.
        if (this.animState.wrapMode != WrapMode.Loop && this.animState.time >= this.animState.length)
        {
            this.end();
            return;
        }
    }
}
