/*
 * Represents another player's character on this client. It registers for the show-pet system
 * setting, turns on network updates in init, and overrides pet changes so pets appear only when
 * allowed. A pet request that cannot be shown yet is kept in m_NextChangePet and m_NextPetName,
 * and onSystemSetChange replays or stores it when the setting flips. While controling is set and
 * an ai exists, Update looks about once a second for the nearest valid enemy through
 * getTargetRole, and otherwise keeps the character near the local player. parseData takes the role
 * id, skills and profession from the entry packet; for large type ids the profession comes from a
 * role XML.
 */
using System;
using System.Collections;
using System.Xml;
using FallenTitan;
using ZalveFen;
using PBMessage;
using UnityEngine;

public class RemotePlayer : Player
{
    /// <summary>
    /// Seconds since the last target search. It grows only while the ai has no live target and is
    /// reset to 0 after each search, so searches run at most about once per second.
    /// </summary>
    float m_ChooseTargetSpace = 0;
    public RemotePlayer()
    {
    }

    /// <summary>
    /// Both initMono overloads register onSystemSetChange, and destory unregisters it, so each
    /// initialized instance must be destroyed through destory.
    /// </summary>
    public void initMono()
    {
        base.initMono(GTSceneManager.LAYER.PLAYER, CharacterType.CT_Player);
        ClientEvent.singleton().registerEvent(EventId.SystemSetChange, onSystemSetChange);
    }

    public void initMono(CharacterType type)
    {
        base.initMono(GTSceneManager.LAYER.PLAYER, type);

        ClientEvent.singleton().registerEvent(EventId.SystemSetChange, onSystemSetChange);
    }
    
    ~RemotePlayer()
    {
        
    }
    
    void onSystemSetChange(EventId eveId, EventBase data)
    {
        // The handler is shared by all system settings, so anything other than the show-pet
        // setting returns at once.
        SetChange setData = data as SetChange;
        if (setData.setType != SystemSetType.SET_SHOWPET)
        {
            return;
        }
        if (setData.val)
        {
            // The setting was switched on, so the pet stored while hidden is created through the
            // base implementation, not the override.
            FTSceneManager.GetManager().StartCoroutine(base.changePet(m_NextChangePet, m_NextPetName));    
        }
        else if (m_Pet != null)
        {
            // A pet request that is already pending takes priority over the current pet. The
            // current pet is stored only when nothing is pending, so it can come back when the
            // setting is switched on again.
            if (m_NextChangePet == 0)
            {
                m_NextChangePet = m_Pet.typeId;
                m_NextPetName = m_Pet.roleName;
            }
            FTCharacterManager.GetManager().destoryCharacter(m_Pet);
            m_Pet = null;            
        }
    }
    protected override void init()
    {
        base.init();
        obj.name = "player "+m_RoleId;
        // Turns on the network receiver, so that action packets for this role start moving it.
        m_NetReciver.setEnable(true);
    }
        
    public override int id
    {
        get
        {
            return m_RoleId;
        }
    }

    
    public override Vector3 dir
    {
        get
        {
            return base.dir;
        }
        set
        {
            base.dir = value;
        }
    }
    
    /// <summary>
    /// In a battle or on the way to one, pets follow the scene rules and not the player's setting.
    /// Outside battle, a hidden-pet setting stores the request for onSystemSetChange to replay
    /// later.
    /// </summary>
    public override IEnumerator changePet(int petId, string petName)
    {
        FTSceneMain main_scene = FTSceneManager.GetManager().getMainScene();
        if (main_scene.isBattleOrGotoBattle())
        {
            // 远程竞技场不显示宠物
            if (main_scene.typeWithoutLoading == SceneType.ST_PvpDungeon)
            {
                yield break;
            }
            yield return FTSceneManager.GetManager().StartCoroutine(base.changePet(petId, petName));
        }
        else if (SystemSetting.GetInstance().GetOneSet(SystemSetType.SET_SHOWPET))
        {
            yield return FTSceneManager.GetManager().StartCoroutine(base.changePet(petId, petName));
        }
        else
        {
           m_NextChangePet = petId;
           m_NextPetName = petName;
        }
    }
    
    public override void destory()
    {
        // Removes the handler added in initMono before the base teardown.
        ClientEvent.singleton().unregisterEvent(EventId.SystemSetChange,onSystemSetChange);
        base.destory();
    }

    protected override IEnumerator setupRole(Transform parent)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent));
        
        // AlwaysAnimate keeps this character's animation running while it is off screen.
        if (bodyObj != null && bodyObj.animation != null)
        {
            bodyObj.animation.cullingType = AnimationCullingType.AlwaysAnimate;
        }
        
        FTSceneMain main_scene = FTSceneManager.GetManager().getMainScene();
        // In city scenes the collider of a remote player is switched off.
        if (main_scene != null && main_scene.type == SceneType.ST_City && m_Collider != null)
        {
            m_Collider.SetActive(false);
        }
    }
    
    protected override void Update()
    {
        base.Update();
        if (controling && ai != null)
        {
            // A search starts when there is no target or the target is dead. If the search finds
            // nothing, a dead target stays assigned, and the search repeats every second.
            if (ai.target == null || ai.target.hasBodyState(BodyState.BS_Die))
            {
                m_ChooseTargetSpace += Time.deltaTime;
                if (m_ChooseTargetSpace >= 1.0f)
                {
                    Character.Holder h = new Character.Holder();
                    FTCharacterManager.GetManager().foreachCharacter(getTargetRole, h);
                    if (h.ch != null)
                    {
                        ai.target = h.ch;
                        ai.setEnable(true);
                    }
                    if (ai.target == null && standPoint == FTPlayerLocal.Instance().standPoint)
                    {
                        // The edge-to-edge gap is the centre distance minus both radii. For
                        // example, a centre distance of 6 with radii 0.5 and 0.5 gives 5, which is
                        // at least 4, so the character runs toward the local player. A smaller gap
                        // stops any path search that is still running.
                        if ((pos-FTPlayerLocal.Instance().pos).magnitude - radius - FTPlayerLocal.Instance().radius >= 4.0f)
                        {
                            toPos(FTPlayerLocal.Instance().pos, RoleMotionType.RMT_Run);
                        }
                        else if (m_PathFinding.isFinding)
                        {
                            m_PathFinding.stopFindPath();
                        }
                    }                        
                    m_ChooseTargetSpace = 0;
                }
            }

        }
    }

    /// <summary>
    /// A callback for foreachCharacter. It skips characters on the same standPoint, obstacles and
    /// unmatched characters, and keeps the closest remaining one in the Holder passed as data.
    /// </summary>
    void getTargetRole(Character ch, object data)
    {
        if (ch.standPoint == standPoint)
        {
            return;
        }
        if (ch.type == CharacterType.CT_Obstacles)
        {
            return;
        }
        if (ch.isUnmatched())
        {
            return;
        }
        Vector3 self_pos = ch.pos - pos;
        Character.Holder h = data as Character.Holder;
        if (h.ch == null)
        {
            h.ch = ch;
        }
        else if ((h.ch.pos-pos).magnitude >= self_pos.magnitude)
        {
            h.ch = ch;
        }
    }
    protected override void parseData(PBMessage.GM_RoleEntryInfo data)
    {
        // Type ids above 1000000 name a role config file, so 1000123 loads
        // "text/roleCfg/1000123.xml". The load runs as a coroutine, so m_Profession is set only
        // when it finishes, after parseData has returned.
        if (data.typeId > 1000000)
        {
            string path = "text/roleCfg/" + data.typeId + ".xml";
            FTSceneManager.GetManager().StartCoroutine(loadRoleXml(path));
        }
        else
        {
            m_Profession = (Profession)data.typeId;
        }
        base.parseData(data);
        m_RoleId = data.id;
        // Each skill id from the packet is added at level 1. An id already in m_SkillData is
        // skipped, so that entry keeps its existing level.
        for (int i=0;i != data.skillData.Count;++i)
        {
            notifyskillinfo info = new notifyskillinfo();
            info.skillid = data.skillData[i];
            info.level = 1;
            if (!(m_SkillData.ContainsKey(info.skillid)))
            {
                m_SkillData.Add(info.skillid, info);
            }
        }
    }


    IEnumerator loadRoleXml(string path)
    {
        if (path == string.Empty)
        {
            yield break;
        }
        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        // The load is asynchronous, and a failed load leaves holder.obj null, which is logged
        // below.
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, path, typeof(TextAsset)));
        if (holder.obj == null)
        {
            Helper.LogError("failed load " + path);
            yield break;
        }

        TextAsset xml = holder.obj as TextAsset;
        XmlDocument doc = new XmlDocument();
        try
        {
            doc.LoadXml(xml.text);
        }
        catch
        {
            Helper.LogError("parse role xml error!res name="+path);
            yield break;
        }
        XmlElement xmlData = doc.DocumentElement;
        if (xmlData.HasAttribute("profession"))
        {
            // The profession attribute is read as an integer and cast straight to Profession. If
            // the attribute is missing, the profession is left unchanged.
            m_Profession = (Profession)System.Convert.ToInt32(xmlData.GetAttribute("profession"));
        }
    }
    
    public override Profession profession
    {
        get
        {
            return m_Profession;
        }
    }
    
    Profession m_Profession;
    int m_RoleId;
}
