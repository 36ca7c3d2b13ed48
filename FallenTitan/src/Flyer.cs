using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using FallenTitan;
using ZalveFen;

/// <summary>
/// A thing a role throws or shoots. Its element in the role config gives its look (resName), its
/// speed in its own space (speed, default forward 10), how long it flies (time, default 1 s), how
/// near it must come to hurt (radius, default 1) and whether it stops at the first hit
/// (destroyOnHit); the same element holds the damage figures, read as a HiteCalculater.
/// FlyerManager keeps one prepared template per kind and launches copies of it.
/// </summary>
public class Flyer : MonoBehaviour
{
    private XmlElement m_Xml = null;
    private Character m_Owner = null;
    private Vector3 m_Speed = new Vector3(0f, 0f, 10f);
    private float m_LifeTime = 1f;
    private float m_Radius = 1f;
    private bool m_DestroyOnHit = false;
    private string m_ResName = string.Empty;
    private HiteCalculater m_Damage = null;
    private float m_Time = 0f;
    private bool m_IsEnd = false;
    private List<Character> m_Hited = new List<Character>();

    /// <summary>
    /// Reads the flyer's element; the template keeps it for its copies.
    /// </summary>
    public void prepare(XmlElement xml, Character owner)
    {
        m_Xml = xml;
        m_Owner = owner;
        if (xml.HasAttribute("speed"))
        {
            m_Speed = Helper.stringToVector3(xml.GetAttribute("speed"));
        }
        if (xml.HasAttribute("time"))
        {
            m_LifeTime = Convert.ToSingle(xml.GetAttribute("time"));
        }
        if (xml.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(xml.GetAttribute("radius"));
        }
        if (xml.HasAttribute("destroyOnHit"))
        {
            m_DestroyOnHit = Convert.ToBoolean(xml.GetAttribute("destroyOnHit"));
        }
        if (xml.HasAttribute("resName"))
        {
            m_ResName = xml.GetAttribute("resName");
        }
    }

    public void unprepare()
    {
        m_Xml = null;
        m_Owner = null;
    }

    /// <summary>
    /// Takes the template's settings for a copy thrown by owner.
    /// </summary>
    public void clone(Flyer source, Character owner)
    {
        m_Xml = source.m_Xml;
        m_Owner = owner;
        m_Speed = source.m_Speed;
        m_LifeTime = source.m_LifeTime;
        m_Radius = source.m_Radius;
        m_DestroyOnHit = source.m_DestroyOnHit;
        m_ResName = source.m_ResName;
        if (m_Xml != null)
        {
            m_Damage = new HiteCalculater(owner, gameObject, m_Xml);
        }
    }

    /// <summary>
    /// Starts at posBase moved by offset in the launcher's space, heading the launcher's way
    /// turned by rorate.
    /// </summary>
    public void init(Character owner, GameObject launcher, GameObject posBase, Vector3 offset, Vector3 rorate)
    {
        m_Owner = owner;
        m_Time = 0f;
        m_IsEnd = false;
        m_Hited.Clear();
        transform.parent = FlyerManager.cacheParent.parent;
        transform.position = posBase.transform.position + launcher.transform.rotation * offset;
        transform.rotation = launcher.transform.rotation * Quaternion.Euler(rorate);
        if (!string.IsNullOrEmpty(m_ResName))
        {
            FTSceneManager.GetManager().StartCoroutine(loadShow());
        }
    }

    private IEnumerator loadShow()
    {
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(m_ResName, holder, gameObject));
    }

    public void end()
    {
        m_IsEnd = true;
        enabled = false;
    }

    void Update()
    {
        if (m_IsEnd)
        {
            return;
        }
        m_Time += Time.deltaTime;
        transform.Translate(m_Speed * Time.deltaTime);

        if (m_Damage != null && m_Owner != null)
        {
            List<Character> chs = new List<Character>();
            FTCharacterManager.GetManager().foreachCharacter(getHitRole, chs);
            foreach (Character ch in chs)
            {
                m_Hited.Add(ch);
                if (m_Damage.onHit(ch) && m_DestroyOnHit)
                {
                    FlyerManager.singleton().destoryFlyer(this);
                    return;
                }
            }
        }

        if (m_Time >= m_LifeTime)
        {
            FlyerManager.singleton().destoryFlyer(this);
        }
    }

    private void getHitRole(Character ch, object data)
    {
        if (ch == m_Owner || ch.obj == null || m_Hited.Contains(ch))
        {
            return;
        }
        Vector3 dv = ch.center - transform.position;
        if (dv.magnitude <= m_Radius + ch.radius)
        {
            (data as List<Character>).Add(ch);
        }
    }
}
