/*
 * A monster character that, once its model is set up, waits for a character from another side to
 * come within a visible range and then plays an entry sequence before it joins battle. setupRole
 * picks the entry behaviour from the role config, gives bosses battle music and a rim-lit second
 * material, then subscribes to role move and role create events. onRoleMove or onSelfCreate starts
 * the entry for the first character that qualifies and unsubscribes all three handlers, so the
 * entry starts only once. When the entry completes, the monster registers with the trigger model,
 * and onTriggerEnd adds AI hatred toward the triggering character. On death the main material is
 * restored, a fade effect is added, and the character is destroyed when that effect finishes.
 */
using System;
using System.Collections;
using System.Xml;
using ZalveFen;
using UnityEngine;

namespace FallenTitan
{
    public class Monster : Character
    {
        /// <summary>
        /// Starting value for p_VisibleScope; p_VisibleScope is static and shared, so changing it
        /// changes the trigger distance of every monster at once.
        /// </summary>
        public static readonly float p_DefaultVisibleScope = 600f;
        /// <summary>
        /// Distance compared against the length of the position difference in both onRoleMove and
        /// getTargetRole.
        /// </summary>
        public static float p_VisibleScope = p_DefaultVisibleScope;

        /// <summary>
        /// The character that started the entry sequence; onEnterCompelete stores it and
        /// onTriggerEnd uses it as the hatred target.
        /// </summary>
        private Character m_Trigger = null;
        /// <summary>
        /// Seconds counted in Update while m_IsDie is set; at m_DieKeepTime the flag is cleared so
        /// that destruction is requested only once.
        /// </summary>
        private float m_DieTime = 0f;
        private bool m_IsDie = false;
        private int m_Id = 0; //客户端生成ID，无法服务器同步
        /// <summary>
        /// Entry behaviour chosen in setupRole; while it is null the event handlers return early
        /// and isInBattle reports true.
        /// </summary>
        private EnterBattle m_EnterBattle = null;
        /// <summary>
        /// Trigger model the object is registered with in onEnterCompelete and removed from in
        /// destory.
        /// </summary>
        private TriggerModel m_trigger_model = null;
        private readonly float m_DieKeepTime = 5f;

        /// <summary>
        /// A non-zero monsterId overrides the type id; when isRoleSee reports true the monster is
        /// client-controlled and takes its object hash code as its id, because no server id exists
        /// in that case.
        /// </summary>
        public void initMono(int monsterId)
        {
            base.initMono(GTSceneManager.LAYER.MONSTER, CharacterType.CT_Monster);

            if (monsterId != 0)
            {
                m_TypeId = monsterId;
            }
            if (FTSceneManager.GetManager().isRoleSee())
            {
                controling = true;
                m_Id = GetHashCode();
            }
        }

        public void initMono()
        {
            base.initMono(GTSceneManager.LAYER.MONSTER, CharacterType.CT_Monster);
        }

        public void initMono(GTSceneManager.LAYER layer)
        {
            base.initMono(layer, CharacterType.CT_Monster);
        }

        /// <summary>
        /// Nothing runs until the model object exists, so the death countdown and the entry
        /// sequence only advance after loading.
        /// </summary>
        protected override void Update()
        {
            // 尚未加载完成
            if (obj == null)
            {
                return;
            }

            // 基类处理
            base.Update();

            if (m_IsDie)
            {
                m_DieTime += Time.deltaTime;
                if (m_DieTime >= m_DieKeepTime)
                {
                    m_IsDie = false;
                    FTCharacterManager.GetManager().destoryCharacter(this);
                }
            }

            // The entry behaviour is ticked from here every frame once it exists.
            if (m_EnterBattle != null)
            {
                m_EnterBattle.update();
            }
        }
        /// <summary>
        /// Releases the entry behaviour, the trigger registration, the three event subscriptions
        /// and the boss death-effect cache entry before the base teardown.
        /// </summary>
        public override void destory()
        {
            if (m_EnterBattle != null)
            {
                m_EnterBattle.destory();
            }

            if (m_trigger_model != null)
            {
                m_trigger_model.UngisterViewObject(gameObject);
            }
            ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
            ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleMove);
            ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);
            GameObjectCache.singleton().unregisterObj("effect/SceneEff/BOSS_siwang/BOSS_siwang.prefab");

            base.destory();
        }

        /// <summary>
        /// Server data supplies the id and type id, replacing any hash-code id set by initMono.
        /// </summary>
        protected override void parseData(PBMessage.GM_RoleEntryInfo data)
        {
            base.parseData(data);
            m_Id = data.id;
            m_TypeId = data.typeId;

            // Removes any subscriptions left from an earlier setup; setupRole registers them again
            // once loading finishes.
            ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
            ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleMove);
            ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);

            // Bosses register the death effect with the cache ahead of time so that showDieEff can
            // fetch it at death.
            if (isBoss())
            {
                GameObjectCache.singleton().registerObj("effect/SceneEff/BOSS_siwang/BOSS_siwang.prefab");
            }
        }

        /// <summary>
        /// After the base load, animation culling is set to AlwaysAnimate in the love-keeper battle
        /// type or when the model has a run or walk clip, so those animations keep playing while
        /// the renderer is off-screen.
        /// </summary>
        protected override IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
        {
            yield return FTSceneManager.GetManager().StartCoroutine(base.loadRoleBody(tid, body, isBattle));

            if (bodyObj != null && bodyObj.animation != null)
            {
                if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_LOVEKEEPER)
                {
                    bodyObj.animation.cullingType = AnimationCullingType.AlwaysAnimate;
                }

                if (bodyObj.animation["run"] != null || bodyObj.animation["walk"] != null)
                {
                    bodyObj.animation.cullingType = AnimationCullingType.AlwaysAnimate;
                }
            }
        }

        protected override IEnumerator setupRole(Transform parent)
        {
            yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent));

            // m_IsZero and one specific type id use the plain EnterBattle; otherwise the config's
            // showType decides: 1 gives MotionEnterBattle, while any other value, a missing
            // attribute or a missing config entry gives EnterWithParticle. For example, showType
            // "2" gives EnterWithParticle.
            if (m_IsZero)
            {
                m_EnterBattle = new EnterBattle(this);
            }
            else
            {
                XmlElement xe = RoleConfigData.singleton().getXmlData(getAssertName());
                if (typeId == 1213099)
                {
                    m_EnterBattle = new EnterBattle(this);
                }
                else if (xe != null)
                {
                    if (xe.HasAttribute("showType"))
                    {
                        // Convert.ToInt32 throws on a non-numeric attribute, which ends this
                        // coroutine before the events are registered.
                        int showType = Convert.ToInt32(xe.GetAttribute("showType"));
                        if (showType == 1)
                        {
                            m_EnterBattle = new MotionEnterBattle(this);
                        }
                        else
                        {
                            m_EnterBattle = new EnterWithParticle(this);
                        }
                    }
                    else
                    {
                        m_EnterBattle = new EnterWithParticle(this);
                    }
                }
                else
                {
                    m_EnterBattle = new EnterWithParticle(this);
                }
            }

            // Boss monster types and three specific type ids get battle music and the rim
            // material; setupShadow checks only the boss types.
            if (monsterType == MonsterType.MT_BOSS
                || monsterType == MonsterType.MT_WORLDBOSS
                || monsterType == MonsterType.MT_BOSSSTATE
                || monsterType == MonsterType.MT_ELITEBOSS
                || monsterType == MonsterType.MT_MAGICBOSS 
                || typeId == 2418006
                || typeId == 2418004
                || typeId == 2418002)
            {
                // The music switches to ZD.mp3 only outside the tower battle type and only if that
                // track is not already playing, so a second boss does not restart it.
                if (BattleBase.singleton() != null && BattleBase.singleton().NowType != BATTLETYPE.BATTLE_SIWANG_TOWER)
                {
                    if (AudioManager.singleton().currentBg.Equals("ZD.mp3") == false)
                    {
                        yield return StartCoroutine(AudioManager.singleton().playBg("ZD.mp3"));
                    }
                }

                // Only single-material renderers get the rim material; the loaded material is
                // placed first and the main material second, which lets gotoDie detect the extra
                // material and go back to m_MainMaterial alone.
                if (m_Render != null && m_MainMaterial != null && m_Render.materials.Length == 1)
                {
                    string skinName = "anim/monster/bossSkin/lv_3.mat";
                    string shaderName = "ShurikenMagic/TransparentRim";
                    if (skinName != null && shaderName != null)
                    {
                        GTResourceManager.ObjectHolder tmpHolder = new GTResourceManager.ObjectHolder();
                        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(tmpHolder, skinName, typeof(Material)));
                        if (tmpHolder.obj != null)
                        {
                            Material me = tmpHolder.obj as Material;
                            me.shader = Shader.Find(shaderName);
                            m_Render.materials = new Material[] { me, m_MainMaterial };
                        }
                    }
                }
            }

            // The entry behaviour is told that loading is complete before any move or create event
            // can start it.
            if(m_EnterBattle != null)
            {
                m_EnterBattle.onLoadComplete();
            }

            // RoleMove and RoleCreate both go to onRoleMove; RoleCreate also goes to onSelfCreate,
            // which is registered with this monster as an extra argument.
            ClientEvent.singleton().registerEvent(EventId.RoleMove, onRoleMove);
            ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleMove);
            ClientEvent.singleton().registerEvent(EventId.RoleCreate, onSelfCreate, this);

            // With no scene name an existing trigger model is looked up; otherwise one is added.
            // onEnterCompelete looks it up again in either case.
            if (String.IsNullOrEmpty(FTSceneManager.GetManager().sceneName))
            {
                m_trigger_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Trigger) as TriggerModel;
            }
            else
            {
                m_trigger_model = ModelManager.GetModelManager().AddModel<TriggerModel>(Model_Type.Model_Trigger) as TriggerModel;
            }
        }

        /// <summary>
        /// Boss types use a loaded halo effect in place of the base shadow.
        /// </summary>
        protected override void setupShadow()
        {
            if (monsterType == MonsterType.MT_BOSS 
                || monsterType == MonsterType.MT_WORLDBOSS 
                || monsterType == MonsterType.MT_BOSSSTATE
                || monsterType == MonsterType.MT_ELITEBOSS
                || monsterType == MonsterType.MT_MAGICBOSS)
            {
                StartCoroutine(setupBossHale());
            }
            else
            {
                base.setupShadow();
            }
        }
        /// <summary>
        /// The halo is loaded under obj, scaled by 1.5 on each axis and kept as m_Shadow so that
        /// gotoDie can hide it; if loading fails, m_Shadow is left as it was.
        /// </summary>
        private IEnumerator setupBossHale()
        {
            String resName = "effect/SceneEff/effect/3d/BOSS.prefab";
            GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
            yield return StartCoroutine(Helper.loadObject(resName, holder, obj));
            if (holder.obj != null)
            {
                holder.obj.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                m_Shadow = holder.obj;
            }
        }
        /// <summary>
        /// When a character is created, every character is scanned for the nearest one that
        /// qualifies; if one is found, battle begins against it and all three handlers are
        /// unsubscribed.
        /// </summary>
        private void onSelfCreate(EventId eveId, EventBase data)
        {
            if (m_EnterBattle == null)
            {
                return;
            }

            if (m_EnterBattle.isInBattle)
            {
                return;
            }

            // Holder carries the current best candidate across the foreachCharacter callbacks.
            Holder holder = new Holder();
            FTCharacterManager.GetManager().foreachCharacter(getTargetRole, holder);

            if (holder.ch != null)
            {
                m_EnterBattle.beginBattle(onEnterCompelete, holder.ch);
                ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
                ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleMove);
                ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);
            }
        }
        private void triggerEnd()
        {
        }

        /// <summary>
        /// Characters on the same standPoint, obstacles, machines and anything beyond
        /// p_VisibleScope are skipped, and the nearest one is kept. Because the test is &gt;=, a
        /// later character at equal distance replaces the earlier one: with the current best at 300
        /// and a new one at 300, the new one wins. Pets are not excluded here.
        /// </summary>
        private void getTargetRole(Character ch, object data)
        {
            if (ch.standPoint == standPoint)
            {
                return;
            }

            if (ch.type == CharacterType.CT_Obstacles
                || ch.type == CharacterType.CT_Machine)
            {
                return;
            }

            Vector3 dv = ch.pos - pos;
            if (dv.magnitude > p_VisibleScope)
            {
                return;
            }

            Holder holder = data as Holder;
            if (holder.ch == null)
            {
                holder.ch = ch;
            }
            else if ((holder.ch.pos - pos).magnitude >= dv.magnitude)
            {
                holder.ch = ch;
            }
        }
        /// <summary>
        /// Checks only the character that moved, not the whole list; unlike getTargetRole it also
        /// ignores pets.
        /// </summary>
        private void onRoleMove(EventId eveId, EventBase data)
        {
            if (m_EnterBattle == null)
            {
                return;
            }

            if (m_EnterBattle.isInBattle)
            {
                return;
            }

            if (data.ch.standPoint == standPoint)
            {
                return;
            }
            if (data.ch.type == CharacterType.CT_Obstacles
                || data.ch.type == CharacterType.CT_Pet
                || data.ch.type == CharacterType.CT_Machine)
            {
                return;
            }

            // The boundary is inclusive: a character exactly 600 away triggers the entry.
            if ((data.ch.pos - pos).magnitude <= p_VisibleScope)
            {
                m_EnterBattle.beginBattle(onEnterCompelete, data.ch);
                ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
                ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleMove);
                ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);
            }
        }

        /// <summary>
        /// Names the object "monster &lt;id&gt;_&lt;typeId&gt;", for example "monster 42_7", and
        /// loads the resources of m_EnterBattle, which setupRole assigns.
        /// </summary>
        protected override void init()
        {
            base.init();
            obj.name = "monster " + m_Id + "_" + m_TypeId;
            m_EnterBattle.loadRes();
            
        }

        protected override string fbxPath()
        {
            return "anim/monster/";
        }

        /// <summary>
        /// Server id from parseData, or the hash code from initMono for client-controlled monsters.
        /// </summary>
        public override int id
        {
            get
            {
                return m_Id;
            }
        }

        /// <summary>
        /// A monster with no entry behaviour counts as already in battle.
        /// </summary>
        public bool isInBattle
        {
            get
            {
                if (m_EnterBattle == null)
                {
                    return true;
                }
                return m_EnterBattle.isInBattle;
            }
        }

        private void noEnterBattleWithoutAi()
        {
        }

        /// <summary>
        /// Records the trigger character, looks up the trigger model again, registers obj under
        /// "onTriggerEnd" and broadcasts TriggerMonsterCreate; nothing is registered if the model
        /// is missing or the monster has already been destroyed.
        /// </summary>
        private void onEnterCompelete(Character triggerRole)
        {
            // 关联模型
            m_Trigger = triggerRole;

            // 注册事件
            m_trigger_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Trigger) as TriggerModel;
			if (m_trigger_model != null && !hasDestroyed)
			{
                m_trigger_model.RegisterViewObject("onTriggerEnd", obj);
                
                ClientEvent.singleton().sendEvent(EventId.TriggerMonsterCreate, new EventTriggerMonsterCreate(this));
			}
        }

        /// <summary>
        /// Adds hatred of 1.0 toward the triggering character when both the AI and the trigger
        /// exist.
        /// </summary>
        private void onTriggerEnd(Character monster)
        {
            // ai仇恨
            if (ai != null && m_Trigger != null)
            {
                ai.addHatred(m_Trigger, 1.0f);
            }
        }

        public override bool setDirection(Vector3 dir)
        {
            if (base.setDirection(dir) == false)
            {
                return false;
            }


            return true;
        }

        public override bool translate(Vector3 tran)
        {
            if (base.translate(tran) == false)
            {
                return false;
            }
            return true;
        }
        public override bool setPos(Vector3 p)
        {
            if (base.setPos(p) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns off shadow casting, hides the halo and drops the rim material back to the main
        /// one. It then adds a DieEffect with the main material, onDieEnd as callback and 2.0 as
        /// its third argument; bosses also get the death effect.
        /// </summary>
        public override void gotoDie(bool notifyServer)
        {
            if (m_Render != null)
            {
                m_Render.castShadows = false;
                if (m_Shadow != null)
                {
                    m_Shadow.SetActive(false);
                }
                if (m_Render.materials.Length > 1)
                {
                    m_Render.materials = new Material[] { m_MainMaterial };
                }
            }
            DieEffect die = obj.AddComponent<DieEffect>();
            die.init(m_MainMaterial, onDieEnd, 2.0f);

            if (isBoss())
            {
                showDieEff();
            }

            base.gotoDie(notifyServer);
        }

        /// <summary>
        /// The cached death effect is attached at the monster's local origin and moved onto the
        /// monster's layer so it renders with it.
        /// </summary>
        private void showDieEff()
        {
            GameObject dieEff = GameObjectCache.singleton().getObj("effect/SceneEff/BOSS_siwang/BOSS_siwang.prefab");
            if (dieEff != null)
            {
                dieEff.transform.parent = tran;
                dieEff.transform.localPosition = Vector3.zero;

                GTSceneManager.SetLayerRecursively(dieEff, (int)layer);
            }
        }

        /// <summary>
        /// Called by DieEffect when it finishes.
        /// </summary>
        private void onDieEnd()
        {
            FTCharacterManager.GetManager().destoryCharacter(this);
        }
    }
}
