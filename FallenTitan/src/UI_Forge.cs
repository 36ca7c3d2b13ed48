/*
 * Drives an equipment enhancement screen. On enable it takes the item in
 * UI_EquipPromote.selectEquip, fills m_curForgeInfo through Forge_Info, and redraws the icons,
 * stone cost, name and level, property rows and wish gauge. The player can pick another item
 * through the optEquip chooser, which calls back ChooseEquipEnd. The player can also check a stone
 * or scroll row in the opt list; the checked row's type id is kept as a string and turned into
 * material flags by CompareEquipAndMaterial. A forge click sends GM_Forge through m_model, and the
 * reply arrives in UpdateForgeEquipResult. That reply starts PlayEffect, whose callbacks set
 * m_isSucceed, redraw with scale effects, and finally clear the flag and re-enable the button.
 */
using UnityEngine;
using System;
using System.Text;
using PBMessage;
using System.Collections.Generic;

public class UI_Forge : MonoBehaviour {

    /// <summary>
    /// Forge model: RequestForgeEquip notifications go out through it, and this object is
    /// registered on it under the UpdateForgeEquipResult name.
    /// </summary>
    private BaseModel m_model;
    /// <summary>
    /// Shortage model; when it reports UpdateQuikBuyInfo, the stone count is re-read so a quick
    /// purchase shows up at once.
    /// </summary>
    private BaseModel buyGoodModel;
    /// <summary>
    /// Built only on the first chooser opening, from the dress bag and then the equip bag. It is
    /// not rebuilt afterwards, so it keeps the bag contents from that moment.
    /// </summary>
    private List<BagObject> allEquipList;
    /// <summary>
    /// 当前锻造信息
    /// </summary>
    private CCurForgeInfo m_curForgeInfo;
    /// <summary>
    /// 可选材料列表
    /// </summary>
    private List<GameObject> m_listGo_optList;
    /// <summary>
    /// Pool of cloned property rows, reused by index through CloneGameObject and trimmed in
    /// ProcessProperty to the current property count.
    /// </summary>
    private List<GameObject> m_listGo_property;

    /// <summary>
    /// 属性
    /// </summary>
    private GameObject propObj;
    /// <summary>
    /// 强化装备
    /// </summary>
    private GameObject equipChooseView;
    /// <summary>
    /// Shown with the cost/owned label when equipment is selected; tipHasObj takes its place
    /// otherwise.
    /// </summary>
    private GameObject tipCostObj;
    private GameObject tipHasObj;

    /// <summary>
    /// Latest server reply, kept so sendForgePack can read its result when the effect bar reaches
    /// that callback.
    /// </summary>
    private GM_Forge_Return m_msg_forgeReturn;
    /// <summary>
    /// Progress bar carrying ForgeEffectCurve; it stays hidden except between PlayEffect and
    /// DuanzaoEndCallback.
    /// </summary>
    private GameObject m_ui_bar;

    /// <summary>
    /// Set by sendForgePack (result 1) and cleared by DuanzaoEndCallback. While it is true, the
    /// Process methods play ForgeEffectScale on the labels they refresh.
    /// </summary>
    private bool m_isSucceed = false;
    /// <summary>
    /// Name of the checked material row, which is the item type id as a decimal string (empty means
    /// none). CompareEquipAndMaterial parses it back with uint.Parse, so it must stay numeric.
    /// </summary>
    private string m_curOptMaterialName;

    /// <summary>
    /// Whether the forging guide is running; read once in Awake and cleared by the first forge
    /// click.
    /// </summary>
    private bool m_now_guide=false;

    /// <summary>
    /// Marks that RefreshBodyEquipOrMaterial already pre-checked a row, so only the first matching
    /// row gets the check mark.
    /// </summary>
    private bool m_isGou = false;

    private UInt32 stoneId;

    /// <summary>
    /// Cached stone count, updated only by ProcessConsume; OnClick_ForgeEquip compares the cost
    /// against this cached value.
    /// </summary>
    private uint curStoneNum;

    /// <summary>
    /// One builder shared by every label formatting call. Each InitStringBuilder call refills it,
    /// so its text must be read before the next call.
    /// </summary>
    private StringBuilder builder;
    /// <summary>
    /// Filled by reference in ProcessProperty with the level-gated bonuses shown in the bottom
    /// panel.
    /// </summary>
    private List<RefineAdditon> reinforceAdditonList;
    /// <summary>
    /// Format string taking the required level, shown for bonuses not yet reached; hasActiveStr is
    /// shown once the level is met.
    /// </summary>
    private string levelActiveStr;
    private string hasActiveStr;
    /// <summary>
    /// Optional nodes are looked up with null checks. If the forge model is missing, the method
    /// logs and returns before registration, list creation and bar setup.
    /// </summary>
    void Awake()
    {
        // Item type used both as the forge currency counted in the consumable bag and as the
        // target of the purchase dialogs.
        stoneId = 1307130003;
        Transform trans = transform.Find("right/equip");
        if (trans != null)
        {
            propObj = trans.gameObject;
        }
        trans = transform.Find("left/consume/tipCost");
        if (trans != null)
        {
            tipCostObj = trans.gameObject;
        }
        trans = transform.Find("left/consume/tipHas");
        if (trans != null)
        {
            tipHasObj = trans.gameObject;
        }
       
        m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Forge);
        if (m_model == null)
        {
            Helper.LogError("UI_Forge.cs m_model is null....");
            return;
        }
        RegisterViewObject();
        m_listGo_optList = new List<GameObject>();
        m_listGo_property = new List<GameObject>();
        m_curOptMaterialName = string.Empty;
        // Hidden here; PlayEffect shows it for each successful reply.
        m_ui_bar = transform.Find("left/bar").gameObject;
        m_ui_bar.SetActive(false);
        m_now_guide = Guide_Model.GetHasGuide(NewGuidelines.NG_Forging);
        ChineseParse();
    }
    /// <summary>
    /// Puts the Duanzao_1 effect template on the Default layer (NGUITools.SetLayer also walks its
    /// children). PlayEffect clones this template later.
    /// </summary>
    void Start()
    {
        string path = "left/equip_btn/Duanzao_1";
        Transform duanzaoEffect1 = this.transform.Find(path);
        if (null != duanzaoEffect1)
        {
            NGUITools.SetLayer(duanzaoEffect1.gameObject, LayerMask.NameToLayer("Default"));
        }
    }
    /// <summary>
    /// Sets the two fixed labels and caches the two strings ProcessProperty uses for bonus
    /// activation text.
    /// </summary>
    private void ChineseParse()
    {
        FallenTitan.FTFunctionClass.ChangeLabeText(this.transform, "left/material_btn/text", Localization.Localize("Forge words 9"));
        FallenTitan.FTFunctionClass.ChangeLabeText(this.transform, "right/equip/bottom/tipLevel", Localization.Localize("Forge level"));
        this.levelActiveStr = Localization.Localize("refine level active");
        this.hasActiveStr = Localization.Localize("refine level active2");
    }
    /// <summary>
    /// Runs on every OnEnable, so reopening the window rebuilds its state from
    /// UI_EquipPromote.selectEquip. The lists are created here if Awake returned early. A selected
    /// item whose GMID is 0 leaves the screen unrefreshed.
    /// </summary>
    private void Init()
    {
        if (m_listGo_optList == null)
        {
            m_listGo_optList = new List<GameObject>();
        }
        if (m_listGo_property == null)
        {
            m_listGo_property = new List<GameObject>();
        }

        if (m_curForgeInfo == null)
        {
            m_curForgeInfo = new CCurForgeInfo();
        }
        // Clears whatever item the previous opening showed before the new one is loaded.
        m_curForgeInfo.ClearAllInfo();
        if (UI_EquipPromote.selectEquip != null)
        {
            BagObject bo = UI_EquipPromote.selectEquip;
            long gmid = bo.GMID;
            if (gmid != 0)
            {
                UInt32 typeid = bo.ObjetType;
                m_curForgeInfo.gmid = gmid;
                m_curForgeInfo.typeid = typeid;
                Forge_Info.GetInstance().SetForgeInfo(ref m_curForgeInfo);
                // The maximum level must be known before CompareEquipLevel and ProcessForgeWish
                // compare against it.
                ComputeEquipMaxLevel();
                // Turns any remembered material name into stone or scroll flags and sets
                // laterLevel, which RefreshDisplay needs for the after-forge values.
                CompareEquipAndMaterial();
                RefreshDisplay();
                // putIn true writes the gauge value directly instead of setting it as a target.
                ProcessForgeWish(true);
                PlayBorderMove(true);
                HasOptEquipHandler(true);
                CompareEquipLevel();
            }
        }
        else
        {
            // With no item, only the owned stone count is shown.
            ProcessConsume();
        }
        DoGuide();
    }

    /// <summary>
    /// result starts at 0 and is passed by reference to the table lookup. If the lookup leaves it
    /// untouched, maxLevel is 0 and every level counts as maxed.
    /// </summary>
    private void ComputeEquipMaxLevel()
    {
        if (m_curForgeInfo != null)
        {
            int result = 0;
            Forge_Local.GetEquipReinMaxLevel(m_curForgeInfo.typeid, ref result);
            m_curForgeInfo.maxLevel = result;
        }
    }

    /// <summary>
    /// Disables forging at or above the cap; e.g. level 10 with maxLevel 10 disables the button. A
    /// null forge info falls to the else branch and enables it.
    /// </summary>
    private void CompareEquipLevel()
    {
        if (m_curForgeInfo != null&&m_curForgeInfo.level>=m_curForgeInfo.maxLevel)
        {
            ForgeBtnStateChange(false);
        }
        else
        {
            ForgeBtnStateChange(true);
        }
    }

    /// <summary>
    /// Hides the global fight-value prompt while this window is open; OnDisable shows it again.
    /// </summary>
    void OnEnable()
    {
        Init();
        if (Prompt_Listen.GetInstance() != null)
        {
            Prompt_Listen.GetInstance().HideFightValue(true);
        }
    }
   void OnDisable()
    {
        if (Prompt_Listen.GetInstance() != null)
        {
            Prompt_Listen.GetInstance().HideFightValue(false);
        }
    }
    void OnDestroy()
    {
        UngisterViewObject();
    }
    /// <summary>
    /// 注册
    /// </summary>
    void RegisterViewObject()
    {
        m_model.RegisterViewObject("UpdateForgeEquipResult", this.gameObject);
        buyGoodModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_shortage);
        if (buyGoodModel != null)
        {
            buyGoodModel.RegisterViewObject("UpdateQuikBuyInfo", this.gameObject);
        }
    }
    /// <summary>
    /// 卸载
    /// </summary>
    void UngisterViewObject()
    {
        m_model.UngisterViewObject("UpdateForgeEquipResult", this.gameObject);
        if (buyGoodModel != null)
        {
            buyGoodModel.UngisterViewObject("UpdateQuikBuyInfo", this.gameObject);
        }
    }
    /// <summary>
    /// 发送装备强化（升级）消息
    /// </summary>
    void RequestForgeEquip()
    {
        // tag is 1 for a plain or stone forge and 2 for a scroll; because the scroll line runs
        // last, it wins if both flags are set. type carries the chosen material's type id, or 0
        // with none.
        UInt32 tag = 1;
        tag = m_curForgeInfo.isStone ? 1u : tag;
        tag = m_curForgeInfo.isScroll ? 2u : tag;
        GM_Forge pack = new GM_Forge();
        pack.equipgmid = m_curForgeInfo.gmid;
        pack.type = (int)tag;
        UInt32 type = 0;
        if (m_curForgeInfo.isStone) { type = m_curForgeInfo.stoneTypeid;}
        if (m_curForgeInfo.isScroll) { type = m_curForgeInfo.scrollTypeid;}
        pack.typeid = (int)type;
        // The forge button stays disabled until a reply comes back or the effect chain ends.
        m_model.notifyfunction("RequestForgeEquip", pack);
    }
    /// <summary>
    /// 接受装备升级返回结果
    /// </summary>
    /// <param name="msg"></param>
    void UpdateForgeEquipResult(GM_Forge_Return msg)
    {
        m_msg_forgeReturn = msg;
        int result = msg.result;
        if ( result == 1 || result == 2 )
        {
            GM_Forge_Equipment m_equipment = msg.equipment;
            // ClearAllInfo also drops the material flags, and the material name is cleared below,
            // so every forge attempt leaves no material selected.
            m_curForgeInfo.ClearAllInfo();
            m_curForgeInfo.gmid = m_equipment.equipgmid;
            BagObject bo = PlayerBagManager.getInstance().GetEquipByGmid(m_curForgeInfo.gmid);
            if(bo == null){
                // If the item is no longer in the bag, the method returns before the button is
                // re-enabled.
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Forge error 1"));
                return;
            }
            UInt32 type_id = bo.ObjetType;
            m_curForgeInfo.typeid = type_id;
            Forge_Info.GetInstance().SetForgeInfo(ref m_curForgeInfo);
            ComputeEquipMaxLevel();
            m_curOptMaterialName = string.Empty;
            PlayEffect();
            // Returning here skips the button re-enable; DuanzaoEndCallback does it through
            // CompareEquipLevel once the effect ends.
            return;
        }
        else if(6 == result)
        {
            GTDialogManager.OpenDialogNormal(stoneId, NGUITools.FindInParents<GTWindow>(this.gameObject));
        }
        else
        {
            string content = Localization.Localize("Forge forge error "+result);
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, content);
        }
        ForgeBtnStateChange(true);
    }

    /// <summary>
    /// Called by the shortage model after a quick purchase, so the cost label reflects the new
    /// stone count.
    /// </summary>
    private void UpdateQuikBuyInfo()
    {
        ProcessConsume();
    }

    /// <summary>
    /// 刷新装备，材料等显示
    /// </summary>
    private void RefreshDisplay()
    {
        ProcessLogo();
        ProcessConsume();
        ProcessForgeNameAndLevel();
        ProcessProperty();
    }

    /// <summary>
    /// Always re-reads the stone count. Without an item it shows just the owned count. With one, it
    /// shows cost/owned: red when short, e.g. cost 5 and owned 3 gives "[FF0000]5[FFFFFF]/3",
    /// otherwise green.
    /// </summary>
    private void ProcessConsume()
    {
        curStoneNum = PlayerBagManager.getInstance().GetCountByIdAndBagType(stoneId, BagType.BT_Consumable);
        UILabel TipLabel = transform.Find("left/consume/text").GetComponent<UILabel>();
        Transform btnTransform = transform.Find("left/consume/Button");
        if (m_curForgeInfo.typeid == 0)
        {
            tipCostObj.SetActive(false);
            tipHasObj.SetActive(true);
            TipLabel.text = curStoneNum.ToString();
        }
        else
        {
            tipHasObj.SetActive(false);
            tipCostObj.SetActive(true);
            int cost = GetConsumeStone();
            if(cost > curStoneNum)
            {
                Utility.InitStringBuilder(ref builder, "[FF0000]",cost,
                                                       "[FFFFFF]/",
                                                       curStoneNum);
            }
            else
            {
                Utility.InitStringBuilder(ref builder, "[00FF00]", cost,
                                                       "/",
                                                       curStoneNum);
            }
            TipLabel.text = builder.ToString();
        }
        Vector3 temPosi = btnTransform.localPosition;
        // Places the buy button 32 units past the label's right edge but never left of x 131; e.g.
        // label x 20 and width 60 give 112, so it is clamped to 131.
        temPosi.x = Mathf.Max(Utility.ComputeLabelSize(TipLabel).x + TipLabel.transform.localPosition.x +32,131);
        btnTransform.localPosition = temPosi;
    }

    /// <summary>
    /// Looks up the stone cost for the next level, e.g. level 7 asks for level 8. A scroll makes
    /// the cost 0, but only when the lookup succeeded.
    /// </summary>
    private int GetConsumeStone()
    {
        uint typeid = m_curForgeInfo.typeid;
        int curLev = m_curForgeInfo.level;
        curLev += 1;
        int cost = 0;
        bool coinform = Forge_Local.GetForgeCost(typeid, curLev, ref cost);  
        if(coinform && m_curForgeInfo.isScroll)
        {
            cost = 0;
        }
        return cost;
    }

    /// <summary>
    /// Shows the success chance for the next level. The table value is divided by 100, a stone adds
    /// 5 and a scroll forces 100; e.g. 6000 gives 60%, or 65% with a stone. A failed lookup leaves
    /// the label's previous text.
    /// </summary>
    private void ProcessRatio()
    {
        UILabel labRatio = transform.Find("left/ratio/ratio/text").GetComponent<UILabel>();
        uint typeid = m_curForgeInfo.typeid;
        if (typeid == 0)
        {
            labRatio.text = 0.ToString()+"%";
            return;
        }
        int curLev = m_curForgeInfo.level;
        curLev += 1;
        int ratio = 0;
        bool hasForm = Forge_Local.GetProbability(typeid, curLev, ref ratio);  
        if(hasForm)
        {
            float ration = ratio / 100;
            if (m_curForgeInfo.isStone)
            {
                ration += 5;
            }
            if (m_curForgeInfo.isScroll)
            {
                ration = 100;
            }
            labRatio.text = ration.ToString()+"%";
        }
    }


    /// <summary>
    /// Writes the quality colour tag followed by the item name, resets the name label scale, and
    /// plays the level scale effect only while m_isSucceed is set.
    /// </summary>
    private void ProcessForgeNameAndLevel()
    {
        uint typeid = m_curForgeInfo.typeid;
        if (typeid == 0)
        {
            return;
        }
        Type_Object typeobj = Local_Type_Object.getInstance().GetObj(typeid);
        if (typeobj == null)
        {
            Helper.LogError("typeobj is null...");
            return;
        }
        string name = typeobj.m_name;
        int curLev = m_curForgeInfo.level;

        string path = "right/equip/top/name";
        UILabel labName = transform.Find(path).GetComponent<UILabel>();
        Utility.InitStringBuilder(ref builder, typeobj.s_color, name);
        labName.text = builder.ToString();
        labName.transform.localScale = new Vector3(21, 21, 1);
        
        path = "right/equip/bottom/level";
        Transform labLevelTran = transform.Find(path);
        if (m_isSucceed)
        {
            ForgeEffectScale fxs = labLevelTran.GetComponent<ForgeEffectScale>();
            fxs.Play();
        }
        UILabel labLevel = labLevelTran.GetComponent<UILabel>();

        labLevel.text = curLev.ToString();
    }

    /// <summary>
    /// Without an item both gauge and max tip are hidden; at the cap only the max tip shows.
    /// Otherwise wishValue is divided by 10000, e.g. 2500 becomes 0.25.
    /// </summary>
    private void ProcessForgeWish(bool putIn)
    {
        Transform transWish = transform.Find("left/ratio/wishExp");
        Transform transLabelMax = transform.Find("left/ratio/tipMaxLevel");
        uint typeid = m_curForgeInfo.typeid;
        if (typeid == 0)
        {
            transWish.gameObject.SetActive(false);
            transLabelMax.gameObject.SetActive(false);
            return;
        }
        if (m_curForgeInfo.level >= m_curForgeInfo.maxLevel)
        {
            transWish.gameObject.SetActive(false);
            transLabelMax.gameObject.SetActive(true);
            return;
        }
        else
        {
            transLabelMax.gameObject.SetActive(false);
        }
        Transform transSlider = transWish.Find("slider");
        if (transSlider == null)
        {
            return;
        }
        CircularTrace circularTrace = transSlider.GetComponent<CircularTrace>();
        float wish = m_curForgeInfo.wishValue / 10000.0f;
        // The value is written straight into sliderValue on first fill, or after a success reset
        // it to 0. In every other case it is given to AchieveValue instead.
        if (putIn || (m_isSucceed && wish == 0f))
        {
            circularTrace.sliderValue = wish;
        }
        else
        {
            circularTrace.AchieveValue = wish;
        }
        transWish.gameObject.SetActive(true);
    }
    /// <summary>
    /// Shows the current level's fighting bonus as green "+N" and centres the table. It moves the
    /// table left by half the two labels' combined width, e.g. widths 80 and 40 put it at x -60.
    /// </summary>
    private void ProcessForgeFighting()
    {
        uint typeid = m_curForgeInfo.typeid;
        if (typeid == 0)
        {
            return;
        }
        int curLev = m_curForgeInfo.level;
        int fighting = 0;
        bool hasForm = Forge_Local.GetForgeEquipFighting(typeid, curLev, ref fighting); 
        if (hasForm)
        {
            string name = Localization.Localize("Forge words 1");
            string path = "right/fighting/name_num";
            UITable coinTable = transform.Find(path).GetComponent<UITable>();
            path = "1name";
            UILabel labName = coinTable.transform.Find(path).GetComponent<UILabel>();
            labName.text = name;

            path = "num";
            Utility.InitStringBuilder(ref builder, GetColor("green"),"+",fighting);
            UILabel labNum = coinTable.transform.Find(path).GetComponent<UILabel>();
            labNum.text = builder.ToString();
            coinTable.Reposition();
            
            Vector2 nameSize = FallenTitan.FTFunctionClass.ComputeLabelSize(labName);
            Vector2 numSize = FallenTitan.FTFunctionClass.ComputeLabelSize(labNum);
            float length = nameSize.x + numSize.x;
            coinTable.transform.localPosition = new Vector3(-length / 2, coinTable.transform.localPosition.y, coinTable.transform.localPosition.z);
            if (m_isSucceed)
            {
                ForgeEffectScale fes = labNum.transform.GetComponent<ForgeEffectScale>();
                fes.Play();
            }
        
        }
    }
    /// <summary>
    /// Gets the item's base refine properties for its refine level and the player's profession,
    /// then their values at the current and later level. The two value lists are read by the same
    /// index as baseReinforceList.
    /// </summary>
    private void ProcessProperty()
    {
        UInt32 typeid = m_curForgeInfo.typeid;
        if (typeid == 0)
        {
            propObj.SetActive(false);
            return;
        }
        int curLev = m_curForgeInfo.level;
        int laterLevel = m_curForgeInfo.laterLevel;
        long gmid = m_curForgeInfo.gmid;
        Profession profession = Utility.GetProfession(FallenTitan.FTPlayerLocal.roleInfo.m_profession);
        List<EquipProperty> baseReinforceList = new List<EquipProperty>();
        Smithy_Infor smithInfor = SmithyManager.GetInstance().GetSmithyInforByGMID(gmid, true);
        Smithy_LocalTable.GetEquipRefineProp(typeid, smithInfor.RefineInfo.Level, profession, ref baseReinforceList);                     
        List<float> beforeLevelValue = Smithy_LocalTable.GetEquipReinforceProp(typeid, baseReinforceList, curLev);
        List<float> laterLevelValue = Smithy_LocalTable.GetEquipReinforceProp(typeid, baseReinforceList, laterLevel);

        Transform transLineup = transform.Find("right/bk/line2");
        if (transLineup != null)
        {
            // Moves the divider up 32 units per extra property row; e.g. 3 rows give y 148 - 64 =
            // 84, and a single row keeps 148.
            float minus = Mathf.Max((baseReinforceList.Count-1)*32,0);
            Vector3 tempposition = transLineup.localPosition;
            tempposition.y = 148f - minus;
            transLineup.localPosition = tempposition;
        }

        Transform propTransform = this.propObj.transform;
        string path = "top/property/table/property";
        Transform propertyOriginTrans = propTransform.Find(path);
        for (int i = 0; i < baseReinforceList.Count; i++)
        {
            string propertyName = baseReinforceList[i].property;
            int before = (int)beforeLevelValue[i];
            int later = (int)laterLevelValue[i];
            // Rows are named by index and reused from the pool, so only new indices cost a clone.
            GameObject go_pro = CloneGameObject(ref m_listGo_property, propertyOriginTrans, i.ToString(), i);
            Transform trans_pro = go_pro.transform;
            trans_pro.localPosition = propertyOriginTrans.localPosition + 32 * i * Vector3.down;
            go_pro.SetActive(true);
            UILabel labName = trans_pro.Find("1name").GetComponent<UILabel>();
            UILabel labBefore = trans_pro.Find("before").GetComponent<UILabel>();
            UILabel labLater = trans_pro.Find("later").GetComponent<UILabel>();

            labName.text = propertyName;
            labBefore.text = before.ToString();
            labLater.text = later.ToString();              
        }
        // Removes trailing pooled rows beyond the current count; e.g. 5 pooled and 3 properties
        // removes indices 3 and 4.
        var p = baseReinforceList.Count;
            while (p < m_listGo_property.Count)
            {
                if (null != m_listGo_property[p])
                {
                    Destroy(m_listGo_property[p]);
                }
                m_listGo_property.RemoveAt(p);
            }
        if (m_isSucceed)
        {
            foreach (GameObject go in m_listGo_property)
            {
                ForgeEffectScale fes = go.transform.Find("later").GetComponent<ForgeEffectScale>();
                fes.Play();
            }
        }

        int profession_id = Utility.GetProfession();
        Smithy_LocalTable.GetReinforceAdditon(typeid, profession_id, ref reinforceAdditonList);
        Transform offsetTransform = propTransform.Find("bottom/Panel/offset");
        if (offsetTransform != null)
        {
            // Destroy is deferred to the end of the frame, so childCount does not shrink during
            // this loop and the new clones are added alongside the dying ones.
            for (int i = 0; i < offsetTransform.childCount; i++)
            {
                Destroy(offsetTransform.GetChild(i).gameObject);
            }
            Transform propTrans = propTransform.Find("bottom/Panel/prop");
            for (int i = 0; i < reinforceAdditonList.Count; ++i)
            {
                Transform reinforceTrans = MathOperation.Clone(propTrans, offsetTransform).transform;
                reinforceTrans.localPosition += 30 * i * Vector3.down;
                int level = reinforceAdditonList[i].level;
                // A bonus is green once the current level reaches its required level, otherwise
                // grey. E.g. required 10 at level 8 is grey, with levelActiveStr formatted with
                // 10.
                string leftColor = (curLev >= level) ? "[00FF00]" : "[B9B2B2]";
                Utility.InitStringBuilder(ref builder, leftColor, reinforceAdditonList[i].property, "+", reinforceAdditonList[i].value);
                FallenTitan.FTFunctionClass.ChangeLabeText(reinforceTrans, "value", builder.ToString());
                Utility.InitStringBuilder(ref builder, leftColor, (curLev >= level) ? this.hasActiveStr : string.Format(levelActiveStr, level));
                FallenTitan.FTFunctionClass.ChangeLabeText(reinforceTrans, "level", builder.ToString());
            }
        }      
        propObj.SetActive(true);
    }
    /// <summary>
    /// Shows the sell price before and after the forge, only when both lookups succeed. It centres
    /// the table on the label widths plus a fixed 40 + 23 + 15 of spacing.
    /// </summary>
    private void ProcessSale()
    {
        uint typeid = m_curForgeInfo.typeid;
        if (typeid == 0)
        {
            return;
        }
        int curLev = m_curForgeInfo.level;
        int laterLevel = m_curForgeInfo.laterLevel;

        int beforeSale = 0;
        int laterSale = 0;

        bool hasForm = Forge_Local.GetForgeEquipSell(typeid, curLev, ref beforeSale);
        bool hasForm2 = Forge_Local.GetForgeEquipSell(typeid, laterLevel, ref laterSale);

        if (hasForm && hasForm2)
        {
            string path = "right/sale/sale";
            Transform saleTrans = transform.Find(path);
            path = "before";
            UILabel labBefore = saleTrans.Find(path).GetComponent<UILabel>();
            labBefore.text = beforeSale.ToString();
            path = "later";
            UILabel labLater = saleTrans.Find(path).GetComponent<UILabel>();
            labLater.text = laterSale.ToString();
            UITable table = saleTrans.GetComponent<UITable>();
            table.repositionNow=true;
            
            Vector2 before = FallenTitan.FTFunctionClass.ComputeLabelSize(labBefore);
            Vector2 later = FallenTitan.FTFunctionClass.ComputeLabelSize(labLater);
            float length = before.x + later.x + 40 + 23 + 15;
            table.transform.localPosition = new Vector3(-length / 2, table.transform.localPosition.y, table.transform.localPosition.z);
    
            if (m_isSucceed)
            {
                ForgeEffectScale fes = labLater.transform.GetComponent<ForgeEffectScale>();
                fes.Play();
            }
        }
    }

    /// <summary>
    /// Both icons are hidden first, so a cleared selection leaves them off. The material icon shows
    /// the stone when both flags are set, because the stone branch runs last.
    /// </summary>
    private void ProcessLogo()
    {
        Transform tranlogo = transform.Find("left/equip_btn/texture");
        tranlogo.gameObject.SetActive(false);
        string goname = string.Empty;
        // 装备logo
        uint typeid = m_curForgeInfo.typeid;
        if (typeid != 0)
        {
            tranlogo.gameObject.SetActive(true);
            goname = "left/equip_btn/texture";
            MakeTexture(typeid, goname);
        }

        goname = "left/material_btn/texture";
        Transform tranTexture = transform.Find(goname);
        tranTexture.gameObject.SetActive(false);
        //材料logo
        if (m_curForgeInfo.isStone || m_curForgeInfo.isScroll)
        {

            if (m_curForgeInfo.isScroll)
            {
                typeid = m_curForgeInfo.scrollTypeid;
            }
            if (m_curForgeInfo.isStone)
            {
                typeid = m_curForgeInfo.stoneTypeid;
            }
            tranTexture.gameObject.SetActive(true);
            MakeTexture(typeid, goname);
        }
        else
        {
            
        }
    }

    /// <summary>
    /// Fill is level / 30 and the marker sits at -46 + 90 × fill; e.g. level 15 gives fill 0.5 and
    /// y -1.
    /// </summary>
    private void ProcessBar()
    {
        int curLve = m_curForgeInfo.level;
        float maxHeight = 90;
        float maxLevel = 30;
        float ratio = curLve / maxLevel;
        string path = "left/bar/fg";
        UISprite spFg = transform.Find(path).GetComponent<UISprite>();
        spFg.fillAmount = ratio;
        path = "left/bar/th";
        UISprite spTh = transform.Find(path).GetComponent<UISprite>();
        Vector3 pos = spTh.transform.localPosition;
        pos.y = -46;
        pos.y += maxHeight * ratio;
        spTh.transform.localPosition = pos;
    }

    /// <summary>
    /// Destroys the old rows and clones one row per bag object, named by its type id, since
    /// OptGoodsHandler and CompareEquipAndMaterial read that name back. The first row matching the
    /// current stone or scroll type is pre-checked and scrolled into view.
    /// </summary>
    private void RefreshBodyEquipOrMaterial(List<BagObject> _list)
    {
        for (int i = 0; i < m_listGo_optList.Count; ++i)
        {
            GameObject go = m_listGo_optList[i];
            if (go != null)
            {
                Destroy(go); 
            }
        }
        m_listGo_optList.Clear();
        m_isGou = false;
        int gouIndex = 0;
        Transform originalTrans = transform.Find("opt/panel/table/item");
        originalTrans.gameObject.SetActive(false);
        for (int i = 0; i < _list.Count; ++i)
        {
            BagObject bo = _list[i];
            string name = bo.ObjetType.ToString();
            GameObject go_Goods = CloneGameObject(ref m_listGo_optList, originalTrans, name, i);
            go_Goods.SetActive(true);
            Transform trans_Goods = go_Goods.transform;
            Type_Object typeobj = Local_Type_Object.getInstance().GetObj(bo.ObjetType);

            Transform texture_Goods = trans_Goods.Find("texture");
            if (texture_Goods != null)
            {
                UITexture uiTexture = texture_Goods.GetComponent<UITexture>();
                Utility.SetTexture(typeobj, uiTexture);
            }

            UILabel label_Goods_Name = trans_Goods.Find("name").GetComponent<UILabel>();
            label_Goods_Name.text = typeobj.s_color + typeobj.m_name;

            Transform checkbox_Transform = trans_Goods.Find("checkboxgou");
            checkbox_Transform.gameObject.SetActive(false);
            Transform num_Transform = trans_Goods.Find("num");
            UILabel num_Root = num_Transform.GetComponent<UILabel>();
            num_Root.text = bo.Count.ToString();
            if (bo.ObjetType == m_curForgeInfo.scrollTypeid || bo.ObjetType == m_curForgeInfo.stoneTypeid)
            {
                if (!m_isGou)
                {
                    checkbox_Transform.gameObject.SetActive(true);
                    m_curOptMaterialName = bo.ObjetType.ToString();
                    m_isGou = true;
                    gouIndex = i;
                }
            }
            label_Goods_Name.transform.localPosition = new Vector3(-94, 1.64f, 0);
            // Rows step down 145 units from y -58.5; e.g. row 2 sits at -348.5.
            trans_Goods.localPosition = new Vector3(200, -58.5f + i * -145, 0);
        }
        if (!m_isGou)
        {
            m_curOptMaterialName = string.Empty;
        }
        Reposition(gouIndex);
    }
    /// <summary>
    /// Moves the panel up by 140 per index and shifts the clip centre by the opposite amount, so
    /// the view stays put. E.g. index 2 puts the panel at y 280 and the clip at y -280.
    /// </summary>
    private void Reposition(int gouIndex)
    {
        UIPanel panel = transform.Find("opt/panel").GetComponent<UIPanel>();
        panel.transform.localPosition = new Vector3(0, 140*gouIndex, -1);
        panel.clipRange = new Vector4(0, -140 * gouIndex, 400, 410);
    }
    /// <summary>
    /// Reuses the pooled object at index i, renamed, or clones the template and appends it. Callers
    /// must pass i in rising order from 0 so the appended object lands at index i.
    /// </summary>
    private GameObject CloneGameObject(ref List<GameObject> listGo, Transform original, string goname, int i)
    {
        GameObject go;
        if (i < listGo.Count)
        {
            go = listGo[i];
            go.name = goname;
        }
        else
        {
            go = MathOperation.Clone(original, goname);
            listGo.Add(go);
        }
        return go;
    }

    /// <summary>
    /// The chooser's callback is reassigned on every opening so its selection always reaches
    /// ChooseEquipEnd.
    /// </summary>
    void OnClick_OpenOptEquip(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (allEquipList == null)
        {
            allEquipList = new List<BagObject>();
            ReadEquip();
        }
        if (equipChooseView == null)
        {
            Transform equipChooseTransform = transform.Find("optEquip");
            equipChooseView = equipChooseTransform.gameObject;
            FallenTitan.FTFunctionClass.ChangeLabeText(equipChooseTransform, "title", Localization.Localize("Forge title 3"));
        }
        if (equipChooseView != null)
        {
            UI_ChooseGoods chooseGoodsScript = equipChooseView.GetComponent<UI_ChooseGoods>();
            if (chooseGoodsScript!=null) {
                NewGuidelines mode = NewGuidelines.NG_Forging;
                BagObject bo = UI_EquipPromote.selectEquip;
                chooseGoodsScript.InitEquip(allEquipList, bo, mode, m_now_guide);
                chooseGoodsScript.selectGood = ChooseEquipEnd;
            }
            equipChooseView.SetActive(true);
        }
    }

    /// <summary>
    /// Collects worn items first, then bag items, skipping null slots.
    /// </summary>
    private void ReadEquip()
    {
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        if (bag != null)
        {
            List<BagObject> bgList = bag.BagObjects;
            if (bgList != null && bgList.Count > 0)
            {
                for (int i = 0; i < bgList.Count; ++i)
                {
                    BagObject bo = bgList[i];
                    if (bo == null)
                    {
                        continue;
                    }
                    allEquipList.Add(bo);
                }
            }
        }
        bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
        if (bag != null)
        {
            List<BagObject> bgList = bag.BagObjects;
            if (bgList != null && bgList.Count > 0)
            {
                for (int i = 0; i < bgList.Count; ++i)
                {
                    BagObject bo = bgList[i];
                    if (bo == null)
                    {
                        continue;
                    }
                    allEquipList.Add(bo);
                }
            }
        }
    }

    /// <summary>
    /// A null pick clears the item and hides the material side. For a real pick, the material flags
    /// are cleared and then rebuilt by CompareEquipAndMaterial from the remembered material name,
    /// which is kept only if it still suits the new item's level.
    /// </summary>
    private void ChooseEquipEnd(BagObject bo)
    {
        UI_EquipPromote.selectEquip = bo;
        if (bo == null)
        {
            m_curForgeInfo.ClearAllInfo();
            PlayBorderMove(false);
            HasOptEquipHandler(false);
            ForgeBtnStateChange(false);
            UI_EquipPromote.selectEquip = null;
        }
        else
        {
            UInt32 typeid = bo.ObjetType;
            m_curForgeInfo.gmid = bo.GMID;
            m_curForgeInfo.typeid = typeid;
            Forge_Info.GetInstance().SetForgeInfo(ref m_curForgeInfo);
            ComputeEquipMaxLevel();
            m_curForgeInfo.ClearScrollInfo();
            m_curForgeInfo.ClearStoneInfo();
            PlayBorderMove(true);
            HasOptEquipHandler(true);
            ForgeBtnStateChange(m_curForgeInfo.level < m_curForgeInfo.maxLevel);
            CompareEquipAndMaterial();
        }
        RefreshDisplay();
        ProcessForgeWish(true);
        HideOptEquip();
        DoGuide();
    }

    /// <summary>
    /// Needs an item first. It lists stones followed by the scrolls that fit the item. An empty
    /// list opens the stone dialog at level 15 or above, or the general dialog below that.
    /// </summary>
    void OnClick_OpenMaterial(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_curForgeInfo.typeid == 0)
        {
            string content = Localization.Localize("Forge tip 3");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, content);
            return;
        }
        List<BagObject> stoneList = ReadStoneInfo();
        List<BagObject> scrollList = ReadScrollInfo();
        List<BagObject> finalList = JointList(stoneList, scrollList);
        if (finalList != null && finalList.Count == 0)
        {
            if (m_curForgeInfo.level >= 15)
            {
                ClickStoneGetWay();
            } else {
                ClickGetWay();
            }
            return;
        }
        RefreshBodyEquipOrMaterial(finalList);
        ShowOptEquip();
        OptTitle(Localization.Localize("Forge words 4"));
    }

    private void ClickGetWay()
    {
        UInt32 guid = 1306750021;
        GTWindow window = NGUITools.FindInParents<GTWindow>(this.gameObject);
        GTDialogManager.OpenDialogNormal(guid, Localization.Localize("Forge words 4"), window);
    }

    private void ClickStoneGetWay()
    {
        GTWindow window = NGUITools.FindInParents<GTWindow>(this.gameObject);
        GTDialogManager.OpenDialogSpecial(stoneId, window);
    }

    void OnClick_OptGoods_Material(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        OptGoodsHandler(go);
    }

    /// <summary>
    /// Clicking the checked row unchecks it; clicking another row checks only that one. The choice
    /// is applied only when OnClick_ConfirmOptMaterial runs CompareEquipAndMaterial.
    /// </summary>
    private void OptGoodsHandler(GameObject go)
    {
        if (m_curOptMaterialName.Equals(go.name))
        {
            Transform checkbox = go.transform.Find("checkboxgou");
            checkbox.gameObject.SetActive(false);
            m_curOptMaterialName = string.Empty;
        }
        else
        {
            m_curOptMaterialName = go.name;
            foreach (GameObject gotemp in m_listGo_optList)
            {
                Transform checkbox = gotemp.transform.Find("checkboxgou");
                checkbox.gameObject.SetActive(false);
            }
            Transform checkbox1 = go.transform.Find("checkboxgou");
            checkbox1.gameObject.SetActive(true);
        }
    }
    void OnClick_ConfirmOptMaterial(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        CompareEquipAndMaterial();
        RefreshDisplay();
        HideOptEquip();

    }
    /// <summary>
    /// An empty name means a plain forge: laterLevel is level + 1 and the hint text shows. The
    /// fixed stone type also gives level + 1. Any other type is treated as a scroll.
    /// </summary>
    private void CompareEquipAndMaterial()
    {
        if (m_curOptMaterialName == string.Empty)
        {
            m_curForgeInfo.ClearScrollInfo();
            m_curForgeInfo.ClearStoneInfo();
            m_curForgeInfo.laterLevel = m_curForgeInfo.level + 1;
            Transform transTextLabel = transform.Find("left/material_btn/text");
            transTextLabel.gameObject.SetActive(true);
            return;
        }
        uint m_scrTypeid = uint.Parse(m_curOptMaterialName);
        if (m_scrTypeid == 1306950001)
        {
            m_curForgeInfo.ClearScrollInfo();
            m_curForgeInfo.isStone = true;
            m_curForgeInfo.stoneTypeid = m_scrTypeid;
            m_curForgeInfo.laterLevel = m_curForgeInfo.level + 1;
            return;
        }

        int type_level = m_curForgeInfo.level;
        // A fitting scroll sets laterLevel from its table entry, e.g. level 5 with a scroll of
        // before 0 and after 10 gives laterLevel 10. A non-fitting scroll clears the name.
        bool isform = HasMatchEquipForgeLevelByScoll(m_scrTypeid, type_level);
        if (isform)
        {
            int Level = 0;
            bool hasForm2 = Forge_Local.GetForgeScrollLaterLevel(m_scrTypeid, ref Level);
            if (hasForm2)
            {
                m_curForgeInfo.ClearStoneInfo();
                m_curForgeInfo.isScroll = true;
                m_curForgeInfo.scrollTypeid = m_scrTypeid;
                m_curForgeInfo.laterLevel = Level;
                Transform transTextLabel = transform.Find("left/material_btn/text");
                transTextLabel.gameObject.SetActive(false);
            }
        }
        else
        {
            m_curOptMaterialName = string.Empty;
            Transform transTextLabel = transform.Find("left/material_btn/text");
            transTextLabel.gameObject.SetActive(true);
        }
    }
    void OnClick_CloseOpt(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        HideOptEquip();
        DoGuide();
    }
    /// <summary>
    /// Checks that an item is selected and that the cached stone count covers the cost, opening the
    /// purchase dialog if not. The first forge ends the guide. The button is disabled until the
    /// reply path turns it back on.
    /// </summary>
    void OnClick_ForgeEquip(GameObject go)
    {
        if (m_curForgeInfo.typeid == 0)
        {
            string content = Localization.Localize("Forge tip 3");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, content);
            return;
        }
        int cost = GetConsumeStone();
        if(cost > curStoneNum)
        {
            GTWindow window = NGUITools.FindInParents<GTWindow>(this.gameObject);
            GTDialogManager.OpenDialogSpecial(stoneId,window);
            return ;
        }
        if (m_now_guide)
        {
            m_now_guide = false;
            GuideShowSet(false, "left/SystemGuide_4");
            GuideEndHandler();
        }
        RequestForgeEquip();
        ForgeBtnStateChange(false);
    }

    private void ShowOptEquip()
    {
        string path = "opt";
        Transform opt = transform.Find(path);
        opt.gameObject.SetActive(true);
    }
    private void OptTitle(string title)
    {
        UILabel labTitle = transform.Find("opt/title").GetComponent<UILabel>();
        labTitle.text = title;
    }
    /// <summary>
    /// Destroys every row, so the next opening of the list clones fresh ones.
    /// </summary>
    private void HideOptEquip()
    {
        for (int i = 0; i < m_listGo_optList.Count; ++i)
        {
            GameObject go = m_listGo_optList[i];
            go.SetActive(false);
            Destroy(go);
        }
        m_listGo_optList.Clear();
        string path = "opt";
        Transform opt = transform.Find(path);
        opt.gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns a new list, so the caller may change it without touching Forge_Info's list.
    /// </summary>
    private List<BagObject> ReadStoneInfo()
    {
        List<BagObject> stone_objs = new List<BagObject>();
        List<BagObject> stoneList = Forge_Info.GetInstance().GetBagStrengthenProtectScrollList();
        if (stoneList != null)
        {
            for (int i = 0; i < stoneList.Count; ++i)
            {
                BagObject bo = stoneList[i];
                stone_objs.Add(bo);
            }
        }
        return stone_objs;
    }

    /// <summary>
    /// Merges normal and high scrolls, then keeps those whose variety is -1 (fits any item) or
    /// equals the item's variety, and whose level range fits the current level. Both variety
    /// lookups must succeed.
    /// </summary>
    private List<BagObject> ReadScrollInfo()
    {
        List<BagObject> bagScrollList = Forge_Info.GetInstance().GetBagStrengthenScrollList();
        List<BagObject> highbagScrollList = Forge_Info.GetInstance().GetBagHighStrengthenScrolllList();
        List<BagObject> finalList = JointList(bagScrollList, highbagScrollList);
        List<BagObject> finalList1 = new List<BagObject>();
        foreach (BagObject bo in finalList)
        {
            Type_Object hasObj = Local_Type_Object.getInstance().GetObj(m_curForgeInfo.typeid);
            if (hasObj!=null) {
                UInt32 scrTypeid = bo.ObjetType;
                int variety1 = -1;
                int variety2 = 0;
                bool isform = Forge_Local.GetForgeScrollEquipVariety(scrTypeid, ref variety1);
                bool isform2 = Forge_Local.GetEquipEquipVariety(hasObj.m_id, ref variety2);
                if (isform2&&isform) {
                    if (variety1 == -1 || variety2 == variety1)
                    {
                        bool isMatch = HasMatchEquipForgeLevelByScoll(scrTypeid, m_curForgeInfo.level);
                        if (isMatch)
                        {
                            finalList1.Add(bo);
                        }
                    }
                }
            }
        }
        return finalList1;
    }

    /// <summary>
    /// Concatenates list1 then list2 into a new list; a null argument counts as empty, so the
    /// result is never null.
    /// </summary>
    private List<BagObject> JointList(List<BagObject> list1, List<BagObject> list2)
    {
        List<BagObject> finalList = new List<BagObject>();
        if (list1 != null)
        {
            for (int i = 0; i < list1.Count; ++i)
            {
                BagObject bo = list1[i];
                finalList.Add(bo);
            }
        }
        if (list2 != null)
        {
            for (int i = 0; i < list2.Count; ++i)
            {
                BagObject bo = list2[i];
                finalList.Add(bo);
            }
        }
        return finalList;
    }

    /// <summary>
    /// Sets the shader before assigning the item texture to the icon at the given path.
    /// </summary>
    private void MakeTexture(UInt32 typeid, string path)
    {
        Type_Object typeobj = Local_Type_Object.getInstance().GetObj(typeid);
        Transform icon_trans = transform.Find(path);
        if (icon_trans != null)
        {
            UITexture txMaterial = icon_trans.GetComponent<UITexture>();
            txMaterial.shader = Shader.Find("Unlit/Transparent Colored");
            Utility.SetTexture(typeobj, txMaterial);
        }
    }

    /// <summary>
    /// Maps quality 1 to 5 onto NGUI colour tags; any other value yields an empty string.
    /// </summary>
    private string GetColor(int level)
    {
        switch (level)
        {
            case 1:
                return "[FFFFFF]";
            case 2:
                return "[14A0A4]";
            case 3:
                return "[A11DEA]";
            case 4:
                return "[D74F97]";
            case 5:
                return "[FF5A01]";
            default:
                return string.Empty;

        }
    }
    private string GetColor(string color)
    {
        switch (color)
        {
            case "green":
                return "[00FF00]";
            default:
                return string.Empty;
        }
    }
    /// <summary>
    /// Maps quality 1 to 5 onto frame sprite names kuang_1 to kuang_5; other values give an empty
    /// string.
    /// </summary>
    private string GetKuang(int objColor)
    {
        switch (objColor)
        {
            case 1:
                return "kuang_1";
            case 2:
                return "kuang_2";
            case 3:
                return "kuang_3";
            case 4:
                return "kuang_4";
            case 5:
                return "kuang_5";
            default:
                return string.Empty;
        }
    }
    /// <summary>
    /// 播放强化加载音效
    /// </summary>
    private void PlayEffect()
    {
        // InitData resets the bar before it is shown. The bar calls sendForgePack through
        // sendPackCallback.
        ForgeEffectCurve fec = m_ui_bar.GetComponent<ForgeEffectCurve>();
        fec.InitData();
        fec.sendPackCallback = sendForgePack;
        m_ui_bar.SetActive(true);

        string path = "left/equip_btn/Duanzao_1";
        Transform duanzaoEffect1 = this.transform.Find(path);
        GameObject go_DuanzaoEffect1 = MathOperation.Clone(duanzaoEffect1, "Duanzao_1_1");
        go_DuanzaoEffect1.SetActive(true);

        path = "left/equip_btn/Duanzao_2";
        Transform duanzaoEffect2 = this.transform.Find(path);
        GameObject go_DuanzaoEffect2 = MathOperation.Clone(duanzaoEffect2, "Duanzao_2_1");
        go_DuanzaoEffect2.SetActive(true);

        // The end of the second clone's destroyEffect triggers DuanzaoEndCallback.
        destroyEffect ed = go_DuanzaoEffect2.GetComponent<destroyEffect>();
        ed.destroyEnd = DuanzaoEndCallback;
        StartCoroutine(AudioManager.singleton().playEff("uieffect/10106.mp3"));
    }

    /// <summary>
    /// Only result 1 counts as success; result 2 plays the same effect with m_isSucceed false.
    /// DestroyEndCallback is attached here, so it can only fire after this method has run.
    /// </summary>
    private void sendForgePack()
    {
        int result = m_msg_forgeReturn.result;
        bool isSucceed = result == 1 ? true : false;
        m_isSucceed = isSucceed;
        ForgeEffectCurve fec = m_ui_bar.GetComponent<ForgeEffectCurve>();
        fec.ReturnSet(isSucceed);
        fec.endCallback = DestroyEndCallback;
    }
    /// <summary>
    /// 进度条闪光结束后，走刷新
    /// </summary>
    private void DestroyEndCallback()
    {
        Transform transTextLabel = transform.Find("left/material_btn/text");
        transTextLabel.gameObject.SetActive(true);
        RefreshDisplay();
        ProcessForgeWish(false);
        if (m_isSucceed)
        {
            if (Prompt_Listen.GetInstance() != null)
            {
                Prompt_Listen.GetInstance().FightValueChange(FallenTitan.FTPlayerLocal.roleInfo);
            }
        }

    }
    /// <summary>
    /// 锻造特效音效播放完毕回调
    /// </summary>
    private void DuanzaoEndCallback()
    {
        m_ui_bar.SetActive(false);
        m_isSucceed = false;
        CompareEquipLevel();
    }
    /// <summary>
    /// 处理装备标志按钮显示
    /// </summary>
    /// <param name="isOpt"></param>
    void HasOptEquipHandler(bool isOpt)
    {
        FallenTitan.FTFunctionClass.SetVisible(this.transform, "left/equip_btn/text", !isOpt);
        FallenTitan.FTFunctionClass.SetVisible(this.transform, "left/material_btn", isOpt);
    }


    /// <summary>
    /// Plays the left and right tweens together, forward or back; it does nothing if either tween
    /// is missing.
    /// </summary>
    private void PlayBorderMove(bool direction)
    {
        
        TweenPosition tweenPosiLeft = transform.Find("left").GetComponent<TweenPosition>();
        TweenPosition tweenPosiRight = transform.Find("right").GetComponent<TweenPosition>();
        if (tweenPosiLeft != null && tweenPosiRight != null)
        {
            tweenPosiLeft.Play(direction);
            tweenPosiRight.Play(direction);
        }
    }

    /// <summary>
    /// Disabling the collider blocks clicks, and the background is recoloured to match the disabled
    /// state.
    /// </summary>
    private void ForgeBtnStateChange(bool isEnable)
    {
        string path = "left/forge_btn";
        Transform forgeBtn = transform.Find(path);
        BoxCollider box = forgeBtn.GetComponent<BoxCollider>();
        box.enabled = isEnable;
        path = "bg";
        Transform bg = forgeBtn.Find(path);
        FallenTitan.FTFunctionClass.ChangeSpriteColor(bg, !isEnable);
    }

    /// <summary>
    /// beforeLevel 0 means the scroll fits any level below its after level, e.g. after 10 fits
    /// levels 0 to 9. Otherwise the item level must equal beforeLevel exactly. A failed lookup
    /// means no fit.
    /// </summary>
    private bool HasMatchEquipForgeLevelByScoll(UInt32 scollTypeid, int equipLevel)
    {
        int beforeLevel = 0;
        int laterLevel = 0;
        bool board = Forge_Local.GetForgeScrollBeforeLevel(scollTypeid, ref beforeLevel);
        bool board2 = Forge_Local.GetForgeScrollLaterLevel(scollTypeid, ref laterLevel);
        if (board && board2)
        {
            if (beforeLevel == 0)
            {
                if (equipLevel < laterLevel)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (equipLevel == beforeLevel)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Points the guide at SystemGuide_1 while no item is chosen, and at SystemGuide_4 once one is;
    /// OnClick_ForgeEquip closes the latter.
    /// </summary>
    private void DoGuide() {
        if (UI_EquipPromote.selectEquip == null)
        {
            if (m_now_guide)
            {
                GuideShowSet(true, "left/SystemGuide_1");
            }
        }
        else
        {
            if (m_now_guide)
            {
                GuideShowSet(true, "left/SystemGuide_4");
            }
        }
    }

    private void GuideShowSet(bool enable,string path) {
        if (enable) {
            Transform trans = this.transform.Find(path);
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_Forging, trans, Vector3.zero);
        } else {
            GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_Forging);
        }
    }
    /// <summary>
    /// Marks the forging guide finished and sends the HiddenHalleGuide event.
    /// </summary>
    private void GuideEndHandler() {
        NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_Forging);
        ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType(71));
    }
}
