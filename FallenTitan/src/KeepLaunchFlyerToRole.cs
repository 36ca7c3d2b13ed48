/*
 * Periodically fires a configured set of flyers from the owner at randomly chosen characters whose
 * standPoint differs from the owner's and that are within range. loadParam builds the flyer list
 * and prepares each flyer with FlyerManager, and onDestory unprepares the same names. begin resets
 * the timer. Each active Update adds frame time and, once the next launch time is reached, rolls
 * the chance, gathers candidates through the character manager and launches every flyer at each
 * picked target.
 */
using System.Xml;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using System;

class KeepLaunchFlyerToRole : SkillPlug
{
    /// <summary>
    /// One entry per comma-separated flyer name, holding the offset and rotation passed to
    /// launchFlyer for that flyer.
    /// </summary>
    class FlyerInfo
    {
        public string flyerName;
        public Vector3 offset = Vector3.zero;
        public Vector3 rorate = Vector3.zero;
    }
    private float m_LaunchSpace;
    private float m_CurrentKeepTime;
    /// <summary>
    /// Elapsed keep time at which the next launch happens; begin sets it to one interval and each
    /// launch time reached adds another.
    /// </summary>
    private float m_TargetTime;
    /// <summary>
    /// Number of distinct targets picked per launch; every flyer is fired at each of them.
    /// </summary>
    private int m_SameTimeLaunch = 1;
    private float m_Scope = 30;
    private int m_Percent = 100;
    private List<FlyerInfo> m_Flyers = new List<FlyerInfo>();
    public KeepLaunchFlyerToRole()
    {

    }
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        m_LaunchSpace = Convert.ToSingle(xmlData.GetAttribute("space"));
        if (xmlData.HasAttribute("launchCount"))
        {
            m_SameTimeLaunch = Convert.ToInt32(xmlData.GetAttribute("launchCount"));
        }
        m_Flyers.Clear();
        string str = xmlData.GetAttribute("flyerName");
        // Names are split on commas while offset and rorate are split on single spaces, and entry
        // i of each belongs to name i, so each present list needs an entry for every name.
        string[] names = str.Split(new string[] { "," },StringSplitOptions.None);
        String[] offsets = null;
        String[] rorates = null;

        if (xmlData.HasAttribute("offset"))
        {
            string eachOffset = xmlData.GetAttribute("offset");
            offsets = eachOffset.Split(new string[] { " "}, StringSplitOptions.None);
        }
        if (xmlData.HasAttribute("rorate"))
        {
            string eachrorate = xmlData.GetAttribute("rorate");
            rorates = eachrorate.Split(new string[] { " "},StringSplitOptions.None);
        }
        for (int i = 0; i != names.Length; ++i)
        {
            string name = names[i];
            FlyerInfo info = new FlyerInfo();
            info.flyerName = name;
            if (offsets != null)
            {
                info.offset = Helper.stringToVector3(offsets[i]);
            }
            if (rorates != null)
            {
                info.rorate = Helper.stringToVector3(rorates[i]);
            }
            m_Flyers.Add(info);
            FlyerManager.singleton().prepareFlyer(info.flyerName, this.owner);
        }
        if (xmlData.HasAttribute("scope"))
        {
            m_Scope = Convert.ToSingle(xmlData.GetAttribute("scope"));
        }
        if (xmlData.HasAttribute("percent"))
        {
            m_Percent = Convert.ToInt32(xmlData.GetAttribute("percent"));
        }
        return true;
    }
    public override void onDestory(bool immediate)
    {
        foreach (FlyerInfo info in m_Flyers)
        {
            FlyerManager.singleton().unprepareFlyer(info.flyerName, this.owner, immediate);
        }
        m_Flyers.Clear();
        base.onDestory(immediate);
    }
    public override bool init(Skill skill, XmlElement xmlData)
    {
        if (!base.init(skill, xmlData))
        {
            return false;
        }
        return true;
    }
    public override void Update()
    {
        base.Update();
        if (!this.isActive())
        {
            return;
        }
        m_CurrentKeepTime += Time.deltaTime;
        if (m_CurrentKeepTime >= m_TargetTime)
        {
            // Range(0, 100) yields 0 to 99, so the default percent of 100 always launches; with
            // percent 40 the rolls 0 to 40 pass.
            int r = UnityEngine.Random.Range(0, 100);
            if (r <= m_Percent)
            {
                List<Character> candidateRole = new List<Character>();
                FTCharacterManager.GetManager().foreachCharacter(getCandidateRole, candidateRole);
                // Each picked target is removed from the list, so no role is chosen twice in one
                // launch, and the loop stops early when fewer candidates remain than launchCount.
                for (int i = m_SameTimeLaunch; i > 0 && candidateRole.Count > 0; i--)
                {
                    int randomIndex = UnityEngine.Random.Range(0, candidateRole.Count);
                    Character targetRole = candidateRole[randomIndex];
                    foreach (FlyerInfo info in m_Flyers)
                    {

                        Vector3 of = info.offset;
                        FlyerManager.singleton().launchFlyer(info.flyerName, this.owner, this.owner.obj, targetRole.obj, of, info.rorate);
                    }
                    candidateRole.Remove(targetRole);
                }
            }
            // Advances by one interval even when the roll fails, and never resets, so missed
            // intervals are caught up at most one per frame; a space of 0 launches on every active
            // frame.
            m_TargetTime += m_LaunchSpace;
        }
    }
    private void getCandidateRole(Character ch, object returnData)
    {
        // Skips characters sharing the owner's standPoint, the owner included, and anything
        // farther than scope, which is 30 by default.
        if (ch.standPoint == this.owner.standPoint)
        {
            return;
        }
        if ((ch.pos - this.owner.pos).magnitude > m_Scope)
        {
            return;
        }
        (returnData as List<Character>).Add(ch);
    }
    public override void begin()
    {
        base.begin();
        m_CurrentKeepTime = 0;
        m_TargetTime = m_LaunchSpace;
    }
}
