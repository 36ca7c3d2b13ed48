/*
 * Plays a prefab visual effect as a skill plug. loadParam turns the configured name into a prefab
 * path and reads position, rotation and scale. begin takes an instance from GameObjectCache,
 * parents it under the owner's skill node with those transforms, and gives it the owner's motion
 * speed and layer. end or onDestory destroys the instance. Non-monster owners register the path
 * with the cache at load, and onDestory unregisters it.
 */
using System;
using System.Xml;

using UnityEngine;
using FallenTitan;
using ZalveFen;

/*
* 预制特用面效果播放器
* 将预制特效播放做成播放器
* */

class PrefabEffect : SkillPlug
{
    //特效实例
    GameObject m_Object = null;

    /// <summary>
    /// Full prefab path after loadParam, also used as the key with GameObjectCache.
    /// </summary>
    string m_ResName = null;

    //特效的位置偏移
    Vector3 m_Offset = Vector3.zero;
    //特效的方向偏移
    Vector3 m_Rorate = Vector3.zero;

    /// <summary>
    /// Local scale applied to the instance; stays at unit scale when no scale attribute is given.
    /// </summary>
    Vector3 m_Scale = Vector3.one;

    public PrefabEffect()
    {
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        m_ResName = xmlData.GetAttribute("resName");
        //策划填写资源名称有下面两种方式：
        //1: xxx/dd/dd ，直接路径
        //2：ddd ,那么去skillEffect文件夹下去找同名文件
        if(m_ResName.Contains("/"))
        {
            // Same mapping as effNameToResName: "fx/hit" becomes anim/skillEffct/fx/hit.prefab and
            // "hit" becomes anim/skillEffct/hit/hit.prefab.
            m_ResName = "anim/skillEffct/" + m_ResName + ".prefab";
        }
        else
        {
            m_ResName = "anim/skillEffct/"+m_ResName+"/"+m_ResName+".prefab";
        }

        //怪物的特效走没有缓存的
        if(owner.type != CharacterType.CT_Monster)
        {
            GameObjectCache.singleton().registerObj(m_ResName);
        }

        //特效的位置偏移
        if(xmlData.HasAttribute("offset"))
        {
            m_Offset = Helper.stringToVector3(xmlData.GetAttribute("offset"));
        }

        //方向
        if (xmlData.HasAttribute("rorate"))
        {
            m_Rorate = Helper.stringToVector3(xmlData.GetAttribute("rorate"));
        }
        
        //缩放
        if (xmlData.HasAttribute("scale"))
        {
            m_Scale = Helper.stringToVector3(xmlData.GetAttribute("scale"));
        }

        return true;
    }


    //缓存特效的名称
    public static string effNameToResName(string eff)
    {
        // Produces the same path that loadParam builds for a given name, without needing a plug
        // instance.
        string res_name;
        if (eff.Contains("/"))
        {
            res_name = "anim/skillEffct/" + eff + ".prefab";
        }
        else
        {
            res_name = "anim/skillEffct/" + eff + "/" + eff +  ".prefab";
        }

        return res_name;
    }

    public override void onDestory(bool immediate)
    {
        if(m_Object != null)
        {
            UnityEngine.Object.Destroy(m_Object);
        }

        GameObjectCache.singleton().unregisterObj(m_ResName);
        base.onDestory(immediate);
    }

    public override void begin()
    {
        base.begin();

        // If the cache gives no instance, begin stops here and the plug shows nothing.
        m_Object =  GameObjectCache.singleton().getObj(m_ResName);
        if(m_Object == null)
        {
            return;
        }

        //挂上skillName
        GameObject controorObj = owner.obj;
        if (controorObj == null)
        {
            UnityEngine.Object.Destroy(m_Object);
            return;
        }
        Transform heroTrans = controorObj.transform;
        // FindChild searches only direct children of the owner. Without that node the instance is
        // destroyed rather than left unparented.
        Transform pSkillNode = heroTrans.FindChild(SkillManager.name);
        if (pSkillNode == null)
        {
			UnityEngine.Object.Destroy(m_Object);
            return;
        }

        Transform transform = this.m_Object.transform;
        transform.parent = pSkillNode.transform; 

        m_Object.transform.localPosition = m_Offset;
        m_Object.transform.localRotation = Quaternion.identity;
        // Rotation is reset first and then turned by the configured Euler angles in local space,
        // so the result does not depend on the instance's earlier rotation.
        if (m_Rorate != Vector3.zero)
        {
            m_Object.transform.Rotate(m_Rorate);
        }
        m_Object.transform.localScale = m_Scale;

        /////////////////////////////////////////////////////
        //设置动画速度
        Animation[] anims = m_Object.GetComponentsInChildren<Animation>(true);
        foreach (Animation anim in anims)
        {
            foreach (AnimationState state in anim)
            {
                Helper.setAnimSpeed(state, owner.motionSpeed);
            }
        }
        /////////////////////////////////////////////////////
        //其挂在在了角色身上所以需要调整layer
        ZalveFen.GTSceneManager.SetLayerRecursively(m_Object, ZalveFen.GTSceneManager.GetLayer(owner.layer));
    }

    protected override void end()
    {
        // The instance is destroyed, not handed back to GameObjectCache.
        if (m_Object != null)
        {
            UnityEngine.Object.Destroy(m_Object);
        }
        base.end();
    }

    public override void Update()
    {
        base.Update();
    }
};
