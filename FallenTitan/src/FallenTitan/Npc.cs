/*
 * Implements the NPC character. createNpc adds the component to a new object, gives the body's
 * name label a shared material, runs setupRole, and then raises RoleCreate for listeners. While
 * idle, Update switches between a looping idle and a special motion every 5 to 15 seconds. On a
 * ClickNpcEnd event naming this NPC, it opens a window chosen by its type id and plays a random
 * voice line from its comma-separated audio list. Several Character hooks such as buffs, path
 * finding, gravity and colliders are overridden to do nothing.
 */
namespace FallenTitan
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class Npc : Character
    {
        /// <summary>
        /// Name of the occasional special animation clip; loadRoleBody also uses it to read the
        /// clip length.
        /// </summary>
        private static readonly string s_SpacialMotinName = "idle_stand";

        /// <summary>
        /// One material shared by every NPC name label, built by the first createNpc and then
        /// reused.
        /// </summary>
        private static Material s_NameTexture;

        private List<string> m_Audios = new List<string>();

        private float m_CurrentTime;

        /// <summary>
        /// Maps NPC type ids to a special window. Ids not listed here open the general NPC chat
        /// window.
        /// </summary>
        private Dictionary<int, OpenwindowType> m_dic_opentype;

        private Animation m_Anim;

        private GameObject m_LockObj;

        /// <summary>
        /// Stays zero until loadRoleBody finds the special clip; while it is zero, Update does
        /// nothing.
        /// </summary>
        private float m_SpacialMotionLength;

        /// <summary>
        /// Seconds of idle before the next special motion. The first wait is 5 seconds and later
        /// waits are random.
        /// </summary>
        private float m_WaitTime = 5.0f;

        private bool m_IsSpacial;

        private void Awake()
        {
            // Awake runs inside AddComponent in createNpc, so the map exists before initMono.
            if (this.m_dic_opentype == null)
            {
                m_dic_opentype = new Dictionary<int, OpenwindowType>();
                m_dic_opentype.Add(1105019, OpenwindowType.TypeEmaile);
                m_dic_opentype.Add(1105029, OpenwindowType.TypeEmaile);
                m_dic_opentype.Add(1106030, OpenwindowType.TypeEmaile);
                m_dic_opentype.Add(1105017, OpenwindowType.TypeVipShop);
                m_dic_opentype.Add(1106028, OpenwindowType.TypeVipShop);
            }
          
            
        }
        public void initMono(int npcId, string audioName)
        {
            base.initMono(ZalveFen.GTSceneManager.LAYER.NPC, CharacterType.CT_Npc);
            // An npcId of 0 leaves m_TypeId as it is.
            if (npcId != 0)
            {
                this.m_TypeId = npcId;
            }
            if (!string.IsNullOrEmpty(audioName))
            {
                // Example: "a,b" adds "a" and "b". StringSplitOptions.None keeps empty pieces, so
                // "a,,b" also adds an empty name.
                string[] audios = audioName.Split(new string[] {","}, StringSplitOptions.None);
                foreach (string audio in audios)
                {
                    this.m_Audios.Add(audio);
                }
            }
            // Every NPC registers its own handler, so each one hears every ClickNpcEnd;
            // ReceiveNpcCameraEnd filters for itself.
            ClientEvent.singleton().registerEvent(EventId.ClickNpcEnd, this.ReceiveNpcCameraEnd);

        }

        public override void destory()
        {
            base.destory();
            ClientEvent.singleton().unregisterEvent(EventId.ClickNpcEnd, this.ReceiveNpcCameraEnd);
        }

        /// <summary>
        /// holder.ch is set right after the component is added, before any loading, so the caller
        /// can reach the character early. RoleCreate is sent only after setupRole has finished.
        /// </summary>
        public static IEnumerator createNpc(Character.Holder holder, Transform parent, GameObject body, int npcId, string audioName)
        {
            GameObject newObj = new GameObject("Npc");
            var n = newObj.AddComponent<Npc>();
            n.initMono(npcId, audioName);
            holder.ch = n;
            // The label texture is loaded from the asset bundle only while the shared material
            // does not exist yet.
            if (s_NameTexture == null)
            {
                var textureHolder = new ZalveFen.GTResourceManager.ObjectHolder();
                yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.AssetBundleLoadAsync(textureHolder,
                    "anim/npc/name/Materials/NpcName.png", typeof(Texture)));
                var tex = textureHolder.obj as Texture;
                s_NameTexture = new Material(Shader.Find("Transparent/Diffuse"));
                s_NameTexture.mainTexture = tex;
            }
            if (s_NameTexture != null)
            {
                // The label is a body child named "name". It gets the shared material and a
                // FaceToCamera component.
                var nameTran = body.transform.Find("name");
                if (nameTran != null)
                {
                    GameObject nameObj = nameTran.gameObject;
                    var nameRender = nameObj.GetComponent<MeshRenderer>();
                    if (nameRender != null)
                    {
                        nameRender.sharedMaterial = s_NameTexture;
                    }
                    nameObj.AddComponent<FaceToCamera>();
                }
            }
            yield return FTSceneManager.GetManager().StartCoroutine(holder.ch.setupRole(parent, body));
            ClientEvent.singleton().sendEvent(EventId.RoleCreate, new EventBase(holder.ch));

        }

        /// <summary>
        /// Works as a two-phase timer. In idle, after m_WaitTime seconds it cross-fades to the
        /// special motion and picks a new wait between 5 and 15 seconds. In the special motion,
        /// after the clip length it cross-fades back to idle. Example: a wait of 5 and a clip of 2
        /// give the special motion at 5 s and idle again at 7 s.
        /// </summary>
        protected override void Update()
        {
            if (this.m_Anim != null && this.m_SpacialMotionLength > 0)
            {
                this.m_CurrentTime += Time.deltaTime;
                if (!(this.m_IsSpacial))
                {
                    if (this.m_CurrentTime >= this.m_WaitTime)
                    {
                        this.m_Anim.CrossFade(s_SpacialMotinName);
                        this.m_CurrentTime = 0;
                        this.m_WaitTime = UnityEngine.Random.Range(5.0f, 15.0f);
                        this.m_IsSpacial = true;
                    }
                }
                else if (this.m_CurrentTime >= this.m_SpacialMotionLength)
                {
                    this.m_Anim.CrossFade("idle");
                    this.m_CurrentTime = 0;
                    this.m_IsSpacial = false;
                }
            }
        }

        protected override string fbxPath()
        {
            return "anim/npc/";
        }
        protected override void initBuff()
        {
            
        }
        /// <summary>
        /// The root takes the body's world position and rotation before the body is parented under
        /// it, so the NPC stays where the body was placed. Radius and height come from the body's
        /// BoxCollider scaled by its local scale; for example, size.x 1 at scale 2 gives radius 2.
        /// </summary>
        protected override IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
        {
            if (body == null)
            {
                yield break;
            }
            if (this.obj == null)
            {
                yield break;
            }
            this.m_BodyObj = body;
            this.obj.transform.position = this.m_BodyObj.transform.position;
            this.obj.transform.rotation = this.m_BodyObj.transform.rotation;

            this.m_BodyObj.transform.parent = this.obj.transform;
            this.m_BodyObj.transform.localPosition = Vector3.zero;
            this.m_BodyObj.transform.localRotation = Quaternion.identity;
            var co = this.m_BodyObj.GetComponent<BoxCollider>();
            if (co != null)
            {
                this.m_Radius = co.size.x * this.m_BodyObj.transform.localScale.x;
                this.m_Height = co.size.y * this.m_BodyObj.transform.localScale.y;
            }
            this.m_Anim = body.animation;
            if (this.m_Anim == null)
            {
                yield break;
            }
            // Idle is set to loop so it keeps playing between special motions.
            AnimationState idleAnim = this.m_Anim["idle"];
            if (idleAnim != null)
            {
                idleAnim.wrapMode = WrapMode.Loop;
            }
            AnimationState spacialAnim = this.m_Anim[s_SpacialMotinName];
            if (spacialAnim != null)
            {
                this.m_SpacialMotionLength = spacialAnim.length;
            }
        }
        protected override void initPathFinding()
        {
        }

        protected override void computeGravity()
        {
        }

        /// <summary>
        /// The click listener is added only after the base setup has built the body. init then
        /// names the root object.
        /// </summary>
        public override IEnumerator setupRole(Transform parent, GameObject body)
        {
            yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent, body));
            var lis = this.bodyObj.AddComponent<NPCClick_Listen>();
            lis.m_NpcHolder = this;
            init();
        }

        public void ReceiveNpcCameraEnd(EventId id, EventBase event_base)
        {
            if (event_base == null || event_base.ch == null)
            {
                return;
            }

            Npc ch = event_base.ch as Npc;
            // Every NPC receives this event, so only the NPC the event names reacts.
            if (ch != null && ch == this)
            {
                ch.OpenNpcWindow();
            }
        }

        public void OpenNpcWindow()
        {
            // The map holds only mail and VIP-shop entries, so only those two cases can be
            // reached. All other NPCs open the chat window.
            if (m_dic_opentype.ContainsKey(this.typeId))
            {
                switch (m_dic_opentype[this.typeId])
                {
                    case OpenwindowType.TypeEmaile:
                        UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_EMAIL);
                        break;
                    case OpenwindowType.TypeVipShop:
                        {

                            GTScene curScene = FTCharacterManager.GetManager().GetScene();
                            ZalveFen.GTWindowManager.OpenWindow(curScene, "ui/scene_vip_machine/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowVipMachine));
                            break;
                        }
                }

            }
            else
            {
                //打开NPC窗口
                GTScene curScene = FTCharacterManager.GetManager().GetScene();
                ZalveFen.GTWindowManager.OpenWindow(curScene, "ui/scene_npc_interaction/ui", GTWindow.WindowLayer.Window, typeof(FTWindowNPCChart), OpenWindowCallback);
            }


            // A voice line plays whichever window opened, as long as audio names exist.
            if (this.m_Audios.Count != 0)
            {
                // The int overload of Random.Range excludes the maximum, so the index is always
                // within the list.
                int index = UnityEngine.Random.Range(0, this.m_Audios.Count);
                string audioPath = "npc/" + this.m_Audios[index];
                FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff(audioPath));
            }
        }

        /// <summary>
        /// Tells the chat window which NPC it serves and registers the window with FTTRiggerGroup.
        /// </summary>
        private void OpenWindowCallback(GTWindow window)
        {
            FTWindowNPCChart wnd = window as FTWindowNPCChart;
            wnd.SetNPCID(Convert.ToInt32(this.typeId));
            FTTRiggerGroup.GetInstance().AddWindow(window);
        }

        protected override void init()
        {
            base.init();
            if (this.obj == null)
            {
                return;
            }
            // Example: type id 1105019 with an id of 42 gives "npc_1105019_42".
            this.obj.name = "npc_" + this.m_TypeId + "_" + this.id;
        }

        public override int id
        {
            get
            {
                // Ids come from the object's hash code, not from server data.
                return this.GetHashCode();
            }

        }

        protected override void initPhysicCollider(RoleConfig config)
        {

        }

        protected override void initCollider(RoleConfig data)
        {

        }

        public override string getAssertName()
        {
            // The type id string is the prefix that FlyerManager uses in its cache keys.
            return this.m_TypeId.ToString();
        }

        /// <summary>
        /// Loads the lock effect under this NPC. If auto path finding has stopped by the time the
        /// load ends, the effect is destroyed. Otherwise it replaces any earlier lock effect.
        /// </summary>
        public IEnumerator showFindPathLock()
        {
            if (this.obj == null)
            {
                yield break;
            }
            string fileName = "effect/SceneEff/effect/3d/lock.prefab"; 
            var holder = new ZalveFen.GTResourceManager.GameObjectHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(fileName, holder, this.obj));
            if (!FTPlayerLocal.Instance().isAutoFinding)
            {
                if (holder.obj != null)
                {
                    UnityEngine.Object.Destroy(holder.obj);
                }
                this.m_LockObj = null;
            }
            else
            {
                if (this.m_LockObj != null)
                {
                    UnityEngine.Object.Destroy(this.m_LockObj);
                }
                this.m_LockObj = holder.obj;
            }
        }

        private enum OpenwindowType
        {
            TypeNpcDialoge = 0,
            TypeEmaile = 1,
            TypeVipShop = 2,
            TypeJopChange = 3,
            TypeBlackMarket = 4,
            TypeCount,
        }

    }
}
