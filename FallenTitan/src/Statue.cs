/*
 * A Character used as a display statue of a player. CreatePlayerStatue removes any existing
 * statue, loads the fashion body model asynchronously, attaches a Statue, sets it up as an NPC
 * character, poses it and announces it with a RoleCreate event. SetModelInfo reads a
 * per-profession pose table to place, rotate, scale and freeze the model in one animation frame,
 * swaps its materials to a tinted reflective shader, and hooks a click that opens the arena statue
 * window. The pose table is built lazily by InitStatueData, called from both Start and
 * SetModelInfo.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using FallenTitan;
using ZalveFen;

public class Statue : Character
{
    /// <summary>
    /// Pose data for one profession: animation clip name, the time in that clip to show, and local
    /// position and Euler rotation.
    /// </summary>
    private class StatueBaseInfo
    {
        private float anim_time;
        private Vector3 anim_pos;
        private Vector3 anim_rotation;
        private string anim_name;
        public StatueBaseInfo(string name, float times, Vector3 pos, Vector3 rotation)
        {
            anim_name = name;
            anim_time = times;
            anim_pos = pos;
            anim_rotation = rotation;
        }

        public float AnimTime
        {
            get { return anim_time; }
        }

        public string AnimName
        {
            get { return anim_name; }
        }

        public Vector3 AnimPos
        {
            get { return anim_pos; }
        }

        public Vector3 AnimRotation
        {
            get { return anim_rotation; }
        }
    }
    /// <summary>
    /// Profession id given to initMono; SetModelInfo casts it to Profession to look up the pose.
    /// </summary>
    private int m_profession;

    /// <summary>
    /// Pose per profession, built on first use by InitStatueData.
    /// </summary>
    private Dictionary<Profession, StatueBaseInfo> m_StatueModelInfo;
    /// <summary>
    /// Scale factor used for both the model's local scale and its recorded height.
    /// </summary>
    private float m_Times = 1.2f;
    public Statue()
    {
    }

    public int ProfessionID
    {
        get { return m_profession; }
    }

    void Start()
    {
        InitStatueData();
    }

    /// <summary>
    /// Empty override, so the base Character per-frame logic does not run for statues.
    /// </summary>
    protected override void Update()
    {
    }

    void InitStatueData()
    {
        // Guarded by a null check so whichever of Start or SetModelInfo runs first builds the
        // table and the other reuses it.
        if (m_StatueModelInfo == null)
        {
            m_StatueModelInfo = new Dictionary<Profession, StatueBaseInfo>();
            m_StatueModelInfo.Add(Profession.P_WARRIOR, new StatueBaseInfo("appear", 1.0f, new Vector3(-1.53f,1.7f,-3.8f),new Vector3(0,345,0)));
            m_StatueModelInfo.Add(Profession.P_MAGE, new StatueBaseInfo("appear", 1.0f, new Vector3(-1.35f, 1.7f, -3.8f), new Vector3(0, 320, 0)));
            m_StatueModelInfo.Add(Profession.P_ARCHER, new StatueBaseInfo("idle", 0.1f, new Vector3(-1.98f, 1.7f, -3.6f), new Vector3(0, 320, 0)));
            m_StatueModelInfo.Add(Profession.P_SAINTS, new StatueBaseInfo("appear", 1.0f, new Vector3(-1.56f, 1.7f, -3.92f), new Vector3(0, 335, 0)));
        }
    }

    /// <summary>
    /// Hides the base initMono with a different signature, registering the statue on the NPC layer
    /// as CT_Statue.
    /// </summary>
    public new void initMono(Transform tran, int profession)
    {
        base.initMono(GTSceneManager.LAYER.NPC, CharacterType.CT_Statue);
        m_profession = profession;
        // Type id is offset from the profession: profession 2 gives 1000002.
        m_TypeId = 1000000 + profession;
        m_Tran = tran;
        if(m_Tran != null)
        {
            // Moved under the NPC group and renamed with its profession, e.g. "Statue_2".
            m_Tran.parent = FTCharacterManager.GetManager().npcGroup();
            m_Tran.name = "Statue_" + m_profession.ToString();
        }

    }

    public void SetModelInfo()
    {
        InitStatueData();

        StatueBaseInfo base_info = null;
        // Professions not in the table get a fallback pose with the same values as the mage entry.
        if (!m_StatueModelInfo.TryGetValue((Profession)m_profession, out base_info))
        {
            base_info = new StatueBaseInfo("appear",1.0f, new Vector3(-1.35f, 1.7f, -3.8f), new Vector3(0, 320, 0));
        }

        if ( m_Tran != null)
        {

            m_Tran.localPosition = base_info.AnimPos;
            m_Tran.localEulerAngles = base_info.AnimRotation;
            // Scale and height both grow by m_Times; height is multiplied on every call, so
            // calling this twice scales it by 1.2 × 1.2 = 1.44.
            m_Tran.localScale = Vector3.one * m_Times;
            m_Height = m_Height * m_Times;
            Animation anim = m_Tran.GetComponent<Animation>();
            if (anim != null)
            {
                // Plays the clip, turns off automatic playback, moves the clip to the table's time
                // and then calls Stop.
                anim.Play(base_info.AnimName, PlayMode.StopAll);
                anim.playAutomatically = false;
                anim[base_info.AnimName].time = base_info.AnimTime;
                anim.Stop();
            }

            Shader shader = Shader.Find("Reflective/Specular");
            SkinnedMeshRenderer[] items = m_Tran.GetComponentsInChildren<SkinnedMeshRenderer>();
            if(items != null)
            {
                foreach(var i in items)
                {
                    // Reading material gives each renderer its own material instance, so the tint
                    // changes only this model.
                    Material m = i.material;
                    if(m != null)
                    {
                        m.shader = shader;
                        // Channels are written as 0–255 values divided by 255 to get Unity's 0–1
                        // range, e.g. 179/255 ≈ 0.70.
                        m.SetColor("_Color", new Color(179.0f/ 255, 236.0f / 255, 99.0f / 255));
                        m.SetColor("_ReflectColor", new Color(226.0f / 255,126.0f / 255, 41.0f / 255));
                        m.SetColor("_SpecColor", new Color(255.0f / 255, 251.0f / 255, 172.0f / 255));
                        m.SetFloat("_Shininess", 3f/ 100);
                    }
                }
            }
            UIEventListener listener = UIEventListener.Get(m_Tran.gameObject);
            // Clicking the statue's object opens the arena statue window through
            // ArenaStatueOnclicked.
            listener.onClick += this.ArenaStatueOnclicked;
        }
    }

    public static IEnumerator CreatePlayerStatue(Character.Holder character,int professionid, List<int> tempfashion, int weapon)
    {
        //放置雕象
        FTCharacterManager gm = FTCharacterManager.GetManager();
        Statue cur_Statue = gm.GetCurrentStatue();
        // Only one statue is kept: an existing one is destroyed through the character manager
        // before the new one is built.
        if (cur_Statue != null)
        {
            gm.destoryCharacter(cur_Statue);
        }

        Profession profession = Profession.P_ARCHER;
        profession = (Profession)professionid;

        GTResourceManager.GameObjectHolder gameObjectHolder = new GTResourceManager.GameObjectHolder();
        // Waits for getFashionBody to fill gameObjectHolder with the body, fashion parts and
        // weapon for this profession.
        yield return FTSceneManager.GetManager().StartCoroutine(
            CharacterFashion.getFashionBody(
            gameObjectHolder,
                tempfashion,
                weapon,
                profession
        ));


        // If loading produced no object, the coroutine stops without creating a statue or sending
        // an event.
        if (gameObjectHolder.obj == null)
        {
            yield break;
        }

        int statueLayer = GTSceneManager.GetLayer(GTSceneManager.LAYER.NPC);
        // Sets the NPC layer on the whole hierarchy, not only the root.
        GTSceneManager.SetLayerRecursively(gameObjectHolder.obj, statueLayer);

        Statue statue = gameObjectHolder.obj.AddComponent<Statue>();
        statue.initMono(gameObjectHolder.obj.transform, professionid);
        // Handing the statue to the caller's holder before setupRole lets the caller reach it even
        // while setup is still running.
        character.ch = statue;
        yield return FTSceneManager.GetManager().StartCoroutine(
            character.ch.setupRole(
            FTCharacterManager.GetManager().npcGroup(),
            gameObjectHolder.obj));

        // Posing runs after setupRole has finished, so it works on the set-up role.
        statue.SetModelInfo();

        //抛事件把雕像角色也放到场景里
        ClientEvent.singleton().sendEvent(EventId.RoleCreate, new EventBase(statue));


        yield return 0;
    }

    private void ArenaStatueOnclicked(GameObject obj)
    {
        GTScene GTScene = FTSceneManager.GetManager().getMainScene();

        // Opens the arena statue window as a sub-window of the current main scene.
        GTWindowManager.OpenWindow(GTScene, "ui/scene_arena/statue", GTWindow.WindowLayer.SubWindow, typeof(FTWindow_ArenaStatue));
    }
}
