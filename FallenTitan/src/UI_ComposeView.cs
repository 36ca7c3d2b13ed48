/*
 * A Unity NGUI panel for walking an equipment compose tree of ComposeGood nodes. ResetView looks
 * up the child controls and clears every slot, so it must run before any navigation.
 * SetComposeGood handles all navigation (breadcrumb clicks, return, refresh). Moving to a
 * different node first fades the panel out, and the fade's finish callback calls SetComposeGood
 * again with the same node. That second pass fills the root and child slots, or the leaf's list of
 * acquisition paths, plus the breadcrumb and buttons. Compose requests go through the Smithy
 * model, which answers via the registered ReturnEquipComposeResult. LocationNode rebuilds the
 * breadcrumb from the root down without fading.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class UI_ComposeView : MonoBehaviour
{
    //----子对象-----
    GameObject equipView;                               //装备界面
    Transform panelView;                                //本界面
    Transform composeView;                              //合成界面
    Transform leafView;                                 //获取方式界面
    Transform topTrans;                                 //顶部目录界面
    Transform arrow;                                    //目录箭头
    Transform composeBtn;                               //合成按钮
    Transform returnBtn;                                //返回按钮
    Transform effectTrans;                              //背景特效
    UILabel nameLabel;                                  //物体名称
    UILabel silverLabel;                                //所需数量
    UILabel pathLabel;                                  //获取方式数量
    /// <summary>
    /// Four breadcrumb slots, one per tree layer; a node at layer n uses index n - 1.
    /// </summary>
    List<ComposeItem> menuList;                         //目录列表
    /// <summary>
    /// Three child slots in left, middle, right order; ShowSonNode picks which ones show based on
    /// the child count.
    /// </summary>
    List<ComposeItem> sonNodeList;                      //孩子节点列表
    ComposeItem rootItem;                               //根物体
    ComposeItem leafItem;                               //叶节点物体
    //---------------

    public bool HasGuide        //是否有引导
    {
        get
        {
            return hasGuide;
        }
    }
    /// <summary>
    /// Node on display; SetComposeGood compares against it to choose between a fade transition and
    /// an in-place refresh.
    /// </summary>
    ComposeGood currentCg;
    TweenAlpha mainAlpha;
    Smithy_Model model;
    /// <summary>
    /// Called with this view's GameObject from CloseDetailPanel, before the window is closed.
    /// </summary>
    EventHandler closeHandler;
    List<Transform> guideList;
    NewGuidelines guideIndex;
    /// <summary>
    /// Read once in Awake for the second equip-compose guide step, and cleared after the first
    /// successful compose.
    /// </summary>
    bool hasGuide;

    /// <summary>
    /// Assigned in Awake, so getinstance returns the most recently awoken view.
    /// </summary>
    private static UI_ComposeView m_instance;

    //取得界面单件
    public static UI_ComposeView getinstance()
    {
        return m_instance;
    }

    public void RegistCloseHandler(EventHandler handler)
    {
        closeHandler = handler;
    }

    //界面初始化
    public void Init(ComposeGood cg)
    {
        currentCg = cg;
    }

    public TweenPosition GetTweenPosition()
    {
        Transform trans = transform.Find("Camera/Anchor/Panel");
        if (trans == null)
            return null;
        return trans.GetComponent<TweenPosition>();
    }

    void Awake()
    {
        m_instance = this;
        guideIndex = NewGuidelines.NG_EquipComposeSecond;
        hasGuide = Guide_Model.GetHasGuide(guideIndex);
    }

    // Use this for initialization
    void Start()
    {
        ChineseParse();
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy) as Smithy_Model;
        if (model != null)
        {
            // Registers under the same name as the ReturnEquipComposeResult handler below;
            // OnDestroy removes it with the matching name.
            model.RegisterViewObject("ReturnEquipComposeResult", gameObject);
        }
    }

    //销毁界面
    void OnDestroy()
    {
        if (model != null)
        {
            model.UngisterViewObject("ReturnEquipComposeResult", gameObject);
        }
    }

    //汉化
    void ChineseParse()
    {
		FTFunctionClass.ChangeLabeText(transform , "Camera/Anchor/Panel/bk/title" , Localization.Localize("equip compose list"));
		FTFunctionClass.ChangeLabeText(transform , "Camera/Anchor/Panel/Panel/btn/composeBtn/Label" , Localization.Localize("equip compose compose"));
		FTFunctionClass.ChangeLabeText(transform , "Camera/Anchor/Panel/Panel/btn/returnBtn/Label" , Localization.Localize("equip compose return"));
    }

    //初始化控件
    void Init()
    {
        // All later lookups are relative to "Camera/Anchor/Panel"; panelTrans below it carries the
        // TweenAlpha used for fades. This runs on every ResetView, so the lists are rebuilt each
        // time.
        panelView = transform.Find("Camera/Anchor/Panel");
        Transform panelTrans = panelView.Find("Panel");
        mainAlpha = panelTrans.GetComponent<TweenAlpha>();
        composeView = panelTrans.Find("composeFrame");
        leafView = panelTrans.Find("leaf");
        FTFunctionClass.ChangeLabeText(leafView, "Label", Localization.Localize("get way"));
        topTrans = panelTrans.Find("top");
        nameLabel = topTrans.Find("Label").GetComponent<UILabel>();
        menuList = new List<ComposeItem>();
        //初始化顶部目录表
        for (int i = 1; i <= 4; i++)
        {
            Transform trans = topTrans.Find(i.ToString());
            ComposeItem ci = trans.GetComponent<ComposeItem>();
            EmptyIcon(ci);
            menuList.Add(ci);
            if (i > 1)
            {
                trans.gameObject.SetActive(false);
            }
            else
            {
                arrow = topTrans.Find("di");
                trans.parent = panelView;
                trans.gameObject.SetActive(true);
            }
            // Each breadcrumb click navigates to the node stored in that slot; a slot with no node
            // is ignored by ClickSonNode.
            UIEventListener.Get(trans.gameObject).onClick = ClickSonNode;
        }
        //初始化孩子节点列表
        sonNodeList = new List<ComposeItem>();
        ComposeItem firstChild = composeView.Find("line/left/grid").GetComponent<ComposeItem>();
        ComposeItem secondChild = composeView.Find("line/middle/grid").GetComponent<ComposeItem>();
        ComposeItem thirdChild = composeView.Find("line/right/grid").GetComponent<ComposeItem>();
        sonNodeList.Add(firstChild);
        sonNodeList.Add(secondChild);
        sonNodeList.Add(thirdChild);
        //初始化按钮和事件
        composeBtn = panelTrans.Find("btn/composeBtn");
        returnBtn = panelTrans.Find("btn/returnBtn");
    }

    //刷新界面
    public void ResetView(GameObject go)
    {
        // equipView is kept so the acquisition-path buttons can close that window later. Init must
        // run before the Empty calls, because they look up slots under composeView and leafView.
        equipView = go;
        Init();
        EmptyMainIcon();
        EmptySonIcon();
        EmptyLeafIcon();
        composeView.gameObject.SetActive(true);
        leafView.gameObject.SetActive(false);
    }

    //清空根物体
    void EmptyMainIcon()
    {
        if (rootItem == null)
        {
            // Looked up only once, then reused on later resets.
            rootItem = composeView.Find("grid").GetComponent<ComposeItem>();
        }
        EmptyIcon(rootItem);
    }

    //清空叶节点
    void EmptyLeafIcon()
    {
        if (leafItem == null)
        {
            leafItem = leafView.Find("grid").GetComponent<ComposeItem>();
        }
        EmptyIcon(leafItem);
    }

    //清空孩子节点
    void EmptySonIcon()
    {
        // Guard for calls made before Init has built the list.
        if (sonNodeList == null || sonNodeList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < sonNodeList.Count; i++)
        {
            ComposeItem ci = sonNodeList[i];
            EmptyIcon(ci);
            if (ci != null)
            {
                // Child slots also carry a have/need count, which the root and leaf slots do not
                // reset.
                ci.ClearNum();
            }
        }
    }

    //清空物体
    void EmptyIcon(ComposeItem ci)
    {
        if (ci != null)
        {
            ci.ClearIcon();
            ci.HideFrame();
        }
    }

    //关闭自身
    public void close()
    {
        GTWindow tw = NGUITools.FindInParents<GTWindow>(gameObject);
        if (tw != null)
        {
            GTWindowManager.CloseWindow(ref tw);
        }
    }

    //设置节点
    public void SetComposeGood(ComposeGood cg)
    {
        // Public entry point; whether the node is a leaf is taken from the node itself.
        SetComposeGood(cg, cg.IsLeaf());
    }

    //设置节点
    void SetComposeGood(ComposeGood cg , bool isLeaf)
    {
        // Two-pass flow: a new node is stored and the fade starts, with nothing drawn yet.
        // MainPanelFadeIn then calls back with the same node, which takes the else branch and
        // fills the view. The object is activated so the tween can play.
        int layerNum = cg.GetLayerNum();
        if (currentCg != cg)
        {
            currentCg = cg;
            gameObject.SetActive(true);
            MainPanelFadeOut(layerNum);
        }
        else
        {
            // A leaf shows its acquisition paths in leafView; any other node shows itself in the
            // root slot with its children below, in composeView.
            Type_Object to = Local_Type_Object.getInstance().GetObj((uint)cg.typeId);
            if (!isLeaf)
            {
                rootItem.SetTexture(to);
                rootItem.SetFrame(to);
                ShowSonNode(cg);
                leafView.gameObject.SetActive(false);
                composeView.gameObject.SetActive(true);
            }
            else
            {
                leafItem.SetTexture(to);
                leafItem.SetFrame(to);
                ReadGuide(cg.typeId);
                composeView.gameObject.SetActive(false);
                leafView.gameObject.SetActive(true);
            }
            //刷新目录界面
            RefreshMenu(layerNum, to, cg);
            //刷新按钮
            RefreshBtn(layerNum, isLeaf);
        }
    }

    // 关闭子物品界面
    void CloseDetailPanel(GameObject go)
    {
        // Shared tail of both equip-view close paths: drop any open dialog, notify the registered
        // handler, then close this window.
        UtilityDialogFactory.CloseOpenDialog();
        if (closeHandler != null)
        {
            closeHandler(gameObject);
        }
        GTWindowManager.closeWindow(gameObject);
    }

    // 关闭装备界面
    void CloseEquipView(GameObject go)
    {
        // When the closed equip window is a suit-compose screen, its menu index and the current
        // node are saved in the model. ReplayOpenEquipCompose is then set as the close delegate,
        // but only if a main scene exists.
        bool isopenCompose = false;
        if (equipView != null)
        {
            UI_SuitCompose suitCompose = equipView.GetComponent<UI_SuitCompose>();
            if (suitCompose != null)
            {
                model.BackComposeView = true;
                model.ComposeSelectIndex = suitCompose.selectMenuIndex;
                model.ComposeSelectEquip = this.currentCg;
                isopenCompose = true;
            }
            GTWindowManager.closeWindow(equipView);
        }
        CloseDetailPanel(go);
        if (isopenCompose)
        {
            FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
            if (scene != null)
            {
                GTWindowManager.SetCloseDelegate(model.ReplayOpenEquipCompose);
            }
        }
    }

    // 强制关闭装备界面
    void ForceCloseEquipView(GameObject go)
    {
        // Used for guide type 0; it closes without saving any compose state in the model.
        if (equipView != null)
        {
            GTWindowManager.closeWindow(equipView);
        }
        
        CloseDetailPanel(go);
    }

    //刷新目录界面
    void RefreshMenu(int nodeLayer , Type_Object to , ComposeGood cg)
    {
        // Shows slots 0 to nodeLayer - 1 and hides the rest. Example: nodeLayer 2 shows slots 0
        // and 1, hides slots 2 and 3, and slot 1 receives the node and the arrow.
        for (int i = 0; i < nodeLayer; i++)
        {
            if (i >= menuList.Count)
            {
                break;
            }
            menuList[i].gameObject.SetActive(true);
        }
        for (int i = nodeLayer; i < menuList.Count; i++)
        {
            menuList[i].gameObject.SetActive(false);
        }
        if (nodeLayer <= menuList.Count)
        {
            ComposeItem ci = menuList[nodeLayer - 1];
            arrow.localPosition = ci.transform.localPosition;
            ci.cg = cg;
            ci.SetTexture(to);
            ci.SetFrame(to);
        }
        if (to != null)
        {
            // The item name is prefixed with the colour string Utility.GetEquipColor returns for
            // it.
            nameLabel.text = to.m_name.Insert(0, Utility.GetEquipColor(to));
        }
    }

    //刷新按钮
    void RefreshBtn(
        int nodeLayer, //节点深度
        bool isLeaf //是不是叶节点
        )
    {
        // Layout: a leaf shows only Return, at x = -284. A non-root node shows Return at -410 and
        // Compose at -159. The root shows only Compose, at -284, so a lone button sits in the same
        // place.
        if (isLeaf)
        {
            composeBtn.gameObject.SetActive(false);
            returnBtn.localPosition = Vector3.right * (-284f);
            returnBtn.gameObject.SetActive(true);
        }
        else
        {
            //当前父节点不为空
            if (nodeLayer > 1)
            {
                returnBtn.localPosition = Vector3.right * (-410f);
                composeBtn.localPosition = Vector3.right * (-159f);
                returnBtn.gameObject.SetActive(true);
                composeBtn.gameObject.SetActive(true);
            }
            else
            {
                returnBtn.gameObject.SetActive(false);
                composeBtn.localPosition = Vector3.right * (-284f);
                composeBtn.gameObject.SetActive(true);
            }
        }
    }

    //显示孩子节点
    void ShowSonNode(ComposeGood cg)
    {
        if (cg != null)
        {
            // Children are laid out symmetrically: one child goes in the middle slot, two in the
            // outer slots, three fill all slots. Other counts match no case and leave the slots as
            // they were.
            int cgCount = cg.GetChildCount();
            switch (cgCount)
            {
                case 0:
                    {
                        ClearDataByIndex(0);
                        ClearDataByIndex(1);
                        ClearDataByIndex(2);
                        break;
                    }
                case 1:
                    {
                        ClearDataByIndex(0);
                        SetDataByIndex(1, cg.GetChild(0));
                        ClearDataByIndex(2);
                        break;
                    }
                case 2:
                    {
                        SetDataByIndex(0, cg.GetChild(0));
                        ClearDataByIndex(1);
                        SetDataByIndex(2, cg.GetChild(1));
                        break;
                    }
                case 3:
                    {
                        SetDataByIndex(0, cg.GetChild(0));
                        SetDataByIndex(1, cg.GetChild(1));
                        SetDataByIndex(2, cg.GetChild(2));
                        break;
                    }
            }
            if (hasGuide)
            {
                // Guide target 1 is used when every child has enough in the bag. Otherwise the
                // first short child at index i gives i + 2; for example, a short second child
                // gives 3, which ShowGuide resolves to "Panel/SystemGuide3".
                int target = 1;
                int count = cg.GetChildCount();
                for (int i = 0; i < count; i++)
                {
                    ComposeGood node = cg.ChildList[i];
                    if (node.count > node.GetGoodInBagNum())
                    {
                        target = i + 2;
                        break;
                    }
                }
                ShowGuide(target);
            }
        }
        RefreshSliverLabel(cg.silver);
    }

    //根据孩子节点索引填充数据
    void SetDataByIndex(int index , ComposeGood sonCg)
    {
        ComposeItem item = sonNodeList[index];
        item.cg = sonCg;
        uint typeId = (uint)sonCg.typeId;
        Type_Object obj = Local_Type_Object.getInstance().GetObj(typeId);
        item.SetTexture(obj);
        item.SetFrame(obj);
        // Shows how many are in the bag against how many the recipe needs.
        item.SetNum(sonCg.GetGoodInBagNum(), (uint)sonCg.count);
        // Shows or hides the slot's parent column (left, middle or right), not just the item.
        item.transform.parent.gameObject.SetActive(true);
    }

    //根据孩子节点索引清空数据
    void ClearDataByIndex(int index)
    {
        ComposeItem item = sonNodeList[index];
        item.cg = null;
        item.ClearIcon();
        item.ClearNum();
        item.transform.parent.gameObject.SetActive(false);
    }

    //显示银币需求
    void RefreshSliverLabel(int silver)
    {
        if (silverLabel == null)
        {
            // The label lookup and the "Label1" caption localisation happen together, once, the
            // first time this runs.
            silverLabel = composeView.Find("cost/Label (num)").GetComponent<UILabel>();
			FTFunctionClass.ChangeLabeText(composeView, "cost/Label1", Localization.Localize("compose cost"));
        }
        // Turns red when the player's gold is below the cost.
        if (FTPlayerLocal.roleInfo.m_gold < silver)
        {
            silverLabel.color = Color.red;
        }
        else
        {
            silverLabel.color = Color.white;
        }
        silverLabel.text = silver.ToString();
        Transform goldIco = composeView.Find("cost/gold");
        // Puts the gold icon 20 units past the label's right end. Example: label x 10 with width
        // 40 gives icon x 70.
        goldIco.localPosition = (silverLabel.transform.localPosition.x + Utility.ComputeLabelSize(silverLabel).x + 20) * Vector3.right;
    }

    // 点击孩子节点
    void ClickSonNode(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        ComposeItem item = go.GetComponent<ComposeItem>();
        if (item == null || item.cg == null)
        {
            return;
        }
        SetComposeGood(item.cg);
    }

    //点击合成按钮
    void ClickComposeBtn(GameObject go)
    {
        // Material is checked before money, so a player short on both sees only the material
        // prompt. Success is handled in ReturnEquipComposeResult.
        if (model != null && currentCg != null)
        {
            if (!currentCg.MaterialIsEnough())
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("EquipComposeResult 3"));
                return;
            }
            if (!currentCg.SilverIsEnough())
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("EquipComposeResult 5"));
                return;
            }
            model.notifyfunction("RequestEquipCompose", currentCg.typeId);
        }
    }

    //收到协议处理合成返回结果
    void ReturnEquipComposeResult(GM_EquipComposeReturn pdata)
    {
        if (pdata == null)
        {
            return;
        }
        // The prompt text key is "EquipComposeResult " followed by the result code; 0 counts as
        // success.
        PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("EquipComposeResult "+pdata.result));
        if (pdata.result == 0)
        {
            PlayEffect();
            if (hasGuide)
            {
                hasGuide = false;
                GuideManage.GetInterface().CloseGuide(guideIndex);
                NewGuidanceManage.GetInterface().nofityFinishGuide(guideIndex);
            }
            if (currentCg != null)
            {
                // currentCg has not changed, so this refreshes in place without a fade, updating
                // counts and cost after the compose.
                SetComposeGood(currentCg);
            }
        }
    }

    // 切换到父节点
    void ReturnToParent(GameObject go)
    {
        ComposeGood cg = null;
        if (currentCg != null)
        {
            // At the root, Parent gives null and nothing happens.
            cg = currentCg.Parent;
        }
        if (cg != null)
        {
            SetComposeGood(cg);
        }
    }

    // 渐隐主界面
    void MainPanelFadeOut(int nodeLayer)
    {
        // Slots up to the target layer are moved out from under the fading panel so they stay
        // visible; deeper slots go back under topTrans and fade with it.
        for (int i = 0; i < nodeLayer; i++)
        {
            if (i >= menuList.Count)
            {
                break;
            }
            menuList[i].transform.parent = panelView;
        }
        for (int i = nodeLayer; i < menuList.Count; i++)
        {
            menuList[i].transform.parent = topTrans;
        }
        mainAlpha.method = UITweener.Method.EaseOut;
        mainAlpha.delay = 0;
        mainAlpha.duration = 0.2f;
        // Once the 0.2 s fade-out ends, MainPanelFadeIn fills in the new node while the panel is
        // invisible.
        mainAlpha.onFinished = MainPanelFadeIn;
        mainAlpha.from = 1;
        mainAlpha.to = 0;
        mainAlpha.Reset();
        mainAlpha.Play(true);
    }

    // 渐现主界面
    void MainPanelFadeIn(UITweener tween)
    {
        // currentCg already equals the node, so this call draws the content instead of starting
        // another fade.
        SetComposeGood(currentCg);
        mainAlpha.method = UITweener.Method.EaseIn;
        mainAlpha.delay = 0.2f;
        mainAlpha.duration = 0.3f;
        // Cleared so the end of the fade-in does not trigger another fill and fade cycle.
        mainAlpha.onFinished = null;
        mainAlpha.from = 0;
        mainAlpha.to = 1;
        mainAlpha.Reset();
        mainAlpha.Play(true);
    }

    
    //读取获取方式表
    void ReadGuide(int typeid)
    {
        // typeid is an int, so the formatted query holds just a number.
        string sql = "select * from type_objectcomposeguide where objectid = {0}";
        sql = string.Format(sql,typeid);
        Transform optionTrans = leafView.Find("Panel/offset");
        //清空子节点
        for (int i = 0; i < optionTrans.childCount; i++)
        {
            Transform trans = optionTrans.GetChild(i);
            // Only active children are destroyed, which keeps the "item" template found below.
            // Destroy takes effect at the end of the frame, so childCount stays stable during this
            // loop.
            if (trans.gameObject.activeSelf)
            {
                Destroy(trans.gameObject);
            }
        }
        localItem item;
        LocalConifg.getInstance().getLocalItem(sql , out item);
        //生成获取方式按钮
        #region 读取数据
		int i1 = 0;
        if (item != null)
        {
            Transform optionItem = optionTrans.Find("item");
            while (item.read())
            {
                int guideid = item.getByColumnName("guideid" , 0);
                int guidetype = item.getByColumnName("guidetype" , 0);
                int guidelevel = item.getByColumnName("guidelevel" , 0);
                string guidename = item.getByColumnName("guidename" , string.Empty);
                // Each row is a clone of the template, moved down 59 units per earlier row: row 0
                // at the template position, row 2 at 118 below it.
                Transform btnTrans = MathOperation.Clone(optionItem, optionItem.parent).transform;
				btnTrans.localPosition -= i1 * 59 * Vector3.up;
				i1++;
                Transform checkTrans = btnTrans.Find("Checkbox");
                if(checkTrans != null)
                {
					// Rows are numbered from 1, as in "1.name", using the count after the
					// increment.
					FTFunctionClass.ChangeLabeText(checkTrans, "Label", string.Concat (i1.ToString (), ".", guidename));
                    UI_GuideBtn gb = checkTrans.gameObject.AddComponent<UI_GuideBtn>();
                    // Guide type 0 closes the equip view outright; other types first save the
                    // suit-compose state so the view can reopen afterwards.
                    if (guidetype == 0)
                    {
                        gb.Init(guideid, guidetype, guidelevel, ForceCloseEquipView);
                    }
                    else
                    {
                        gb.Init(guideid, guidetype, guidelevel, CloseEquipView);
                    }
                }
				// The compose guide points at target 5 only when the first row is built.
				if (i1 == 1 && hasGuide)
				{
						ShowGuide(5);
				}


			}
            item.close();
        }
        #endregion
		//如果是空的
		if (pathLabel == null)
        {
            pathLabel = leafView.Find("Label (path)").GetComponent<UILabel>();
        }
		// With at least one row, the placeholder label is hidden; with no rows, it is given the
		// "no content" text if it is empty.
		if (i1 > 0)
        {
            pathLabel.gameObject.SetActive(false);
        }
        else if (string.IsNullOrEmpty(pathLabel.text))
        {
            pathLabel.text = Localization.Localize("table no content");
        }
		
    }

    //显示引导
    void ShowGuide(int index)
    {
        // The index is appended to the path, so 5 becomes "Panel/SystemGuide5".
        Transform target = panelView.Find(index.ToString().Insert(0,"Panel/SystemGuide"));
        if (target != null)
        {
            GuideManage.GetInterface().ShowGuide(guideIndex, target, Vector3.zero);
        }
    }

    //播放合成特效
    void PlayEffect()
    {
        if (effectTrans == null)
        {
            effectTrans = transform.Find("effectCamera/effectAnchor/Gem conversion");
        }
        // An effect that is already showing is not restarted; each showing hides itself after 2
        // seconds.
        if (effectTrans != null && !effectTrans.gameObject.activeSelf)
        {
            effectTrans.gameObject.SetActive(true);
            Invoke("HideEffect", 2f);
        }
    }

    //隐藏合成特效
    void HideEffect()
    {
        if(effectTrans != null)
        {
            effectTrans.gameObject.SetActive(false);
        }
    }

    //定位到节点
    public void LocationNode(ComposeGood cg)
    {
        if (cg == null)
        {
            return;
        }
        // Collects the chain from the node up to the root, then replays it root first so each
        // breadcrumb layer is filled in order.
        List<ComposeGood> list = new List<ComposeGood>();
        while (cg != null)
        {
            list.Add(cg);
            cg = cg.Parent;
        }
        for (int i = list.Count - 1; i >= 0; i--)
        {
            this.Replay(list[i]);
        }
    }

    //发回相应层级界面
    void Replay(ComposeGood cg)
    {
        // Replays without fading and without hiding deeper breadcrumb slots. Non-leaf nodes only
        // set their breadcrumb slot, while a leaf also fills the leaf view and buttons.
        currentCg = cg;
        int layerNum = cg.GetLayerNum();
        bool isLeaf = cg.IsLeaf();
        Type_Object to = Local_Type_Object.getInstance().GetObj((uint)cg.typeId);
        //设置目录导航
        if (layerNum <= menuList.Count)
        {
            ComposeItem ci = menuList[layerNum - 1];
            arrow.localPosition = ci.transform.localPosition;
            ci.cg = cg;
            ci.SetTexture(to);
            ci.SetFrame(to);
            ci.gameObject.SetActive(true);
        }
        //是叶节点
        if (isLeaf)
        {
            if (to != null)
            {
                nameLabel.text = to.m_name.Insert(0, Utility.GetEquipColor(to));
            }
            leafItem.SetTexture(to);
            leafItem.SetFrame(to);
            ReadGuide(cg.typeId);
            composeView.gameObject.SetActive(false);
            leafView.gameObject.SetActive(true);
            RefreshBtn(layerNum, true);
        }
    }
}
