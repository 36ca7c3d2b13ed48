/*
 * Drives a paged window of boss dungeons whose IDs run from 1401 to 1403. Start reads the
 * requested page and the is_go flag from the FTWindowsElite on the same object, fetches the team
 * and dungeon-choice models, registers for the returnAllDevil reply and requests the list.
 * returnAllDevil rebuilds one page per server entry from a hidden template, using images from pak
 * files and data from game.db, then repositions the grid and may jump to the requested page.
 * Update derives the visible page from the panel's x offset, 942 units per page, to toggle the
 * arrow buttons. The click handlers scroll, open the team screen, or request a paid reset.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;

public class PrinceFB_Listen:MonoBehaviour{

    /// <summary>
    /// Paging bounds: page k (0-based) shows ID 1401 + k with the panel at x = -942 * k.
    /// </summary>
    private const int FB_PRINCE_FBID_MIN = 1401;
    private const int FB_PRINCE_FBID_MAX = 1403;

    private TeamSystem_Model m_Team_Model;                                                                  //组队数据
    /// <summary>
    /// Kept from the last reply so ClickEnter can read restTime and restDiamond for the refresh
    /// path.
    /// </summary>
    private GM_AllDevil DevilFB_list;																		//首领副本列表
    /// <summary>
    /// Page clones from the previous reply, destroyed before the next rebuild.
    /// </summary>
    private List<GameObject> m_tempObj = new List<GameObject>();

    /// <summary>
    /// Passed to getNowChooseFBDetail and OpenTeamUI as the chapter.
    /// </summary>
    private int choose_chapter = 13;
    private int choose_fbId = FB_PRINCE_FBID_MIN;
    private BaseModel choose_model;

    private GameObject left_btn_obj;
    private GameObject right_btn_obj;
    private GameObject template_obj;

	/// <summary>
	/// Cleared after the first jump in returnAllDevil, so later list refreshes keep the player's
	/// scroll position.
	/// </summary>
	private bool is_go = false;

	// Use this for initialization
	void Start () {

        FTWindowsElite win = transform.GetComponent<FTWindowsElite>();
        choose_fbId = win.fbId;
		is_go = win.is_go;

		// Out-of-range requested IDs fall back to the first page.
		if(choose_fbId > FB_PRINCE_FBID_MAX || choose_fbId < FB_PRINCE_FBID_MIN)
			choose_fbId = FB_PRINCE_FBID_MIN;


        m_Team_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;
        // On failure Start returns before registering for the list or finding the template and
        // arrow buttons.
        if (m_Team_Model == null)
        {
            Helper.LogError("PrinceFB_Listen.cs m_Team_Model is null....!");
            return;
        }

        choose_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB);
        if (choose_model == null)
        {
            Helper.LogError("PrinceFB_Listen.cs choose_model is null..!");
            return;
        }

        // The page prototype; clones are parented next to it under the grid panel.
        template_obj = transform.Find("Camera/Anchor/Body/Panel/page").gameObject;

        // The registered name matches the returnAllDevil method, and registration comes before the
        // request.
        choose_model.RegisterViewObject("returnAllDevil", gameObject);
        choose_model.notifyfunction("RequestAllDevil", null);

        left_btn_obj = transform.Find("Camera/Anchor/btn_panel/left_btn").gameObject;
        right_btn_obj = transform.Find("Camera/Anchor/btn_panel/right_btn").gameObject;
	}
	
	void Update () {
        //按钮显示管理
        int index = getCurrentIndex();
        if (index >= FB_PRINCE_FBID_MAX)
        {
            if (right_btn_obj.activeSelf)
                right_btn_obj.SetActive(false);
            if (!left_btn_obj.activeSelf)
                left_btn_obj.SetActive(true);
        }
        else if (index <= FB_PRINCE_FBID_MIN)
        {
            if (!right_btn_obj.activeSelf)
                right_btn_obj.SetActive(true);
            if (left_btn_obj.activeSelf)
                left_btn_obj.SetActive(false);
        }
        else
        {
            if (!right_btn_obj.activeSelf)
                right_btn_obj.SetActive(true);
            if (!left_btn_obj.activeSelf)
                left_btn_obj.SetActive(true);
        }
	}

    /// <summary>
    /// Moves to the next higher ID by sliding the panel left. From 1401 it targets 1402 and springs
    /// the panel to x = -942 with strength 8.
    /// </summary>
    private void ClickLeft(GameObject obj)
    {
        //左移
        choose_fbId = getCurrentIndex();
        choose_fbId++;
        // At the last page the ID is pinned back to 1403 and no scroll starts.
        if (choose_fbId > FB_PRINCE_FBID_MAX)
        {
            choose_fbId = FB_PRINCE_FBID_MAX;
            return;
        }

        GameObject panel_obj = transform.Find("Camera/Anchor/Body/Panel").gameObject;
        int item_id = choose_fbId - FB_PRINCE_FBID_MIN;
        Vector3 target = Vector3.left * item_id * 942;
        SpringPanel.Begin(panel_obj, target, 8);
    }

    /// <summary>
    /// Moves to the next lower ID by sliding the panel right; from 1403 it springs the panel to x =
    /// -942.
    /// </summary>
    private void ClickRight(GameObject obj)
    {
        //右移
        choose_fbId = getCurrentIndex();
        choose_fbId--;
        // At the first page the ID is pinned back to 1401 and no scroll starts.
        if (choose_fbId < FB_PRINCE_FBID_MIN)
        {
            choose_fbId = FB_PRINCE_FBID_MIN;
            return;
        }

        GameObject panel_obj = transform.Find("Camera/Anchor/Body/Panel").gameObject;
        int item_id = choose_fbId - FB_PRINCE_FBID_MIN;
        Vector3 target = Vector3.left * item_id * 942;
        SpringPanel.Begin(panel_obj, target, 8);
    }

    /// <summary>
    /// Maps the panel's x offset to an ID: |x| + 1, divided by 942, truncated, plus 1401. x = 0
    /// gives 1401, x = -942 gives 943 / 942 = 1.001, so 1402. An offset within one unit short of a
    /// boundary, like -941.5, already counts as the next page. |x| equal to 1 returns 1401
    /// directly.
    /// </summary>
    private int getCurrentIndex()
    {
        Transform panel = transform.Find("Camera/Anchor/Body/Panel");

        //计算当前展示的是哪个副本
        float x = panel.localPosition.x;
		x = Mathf.Abs(x);
		if(x==1){return (int)x+1400;}
        x += 1;
        float index_float = x / 942;
        return (int)index_float+1401;
    }

    private void returnAllDevil(GM_AllDevil acr)
    {
        DevilFB_list = acr;

        // A null or empty reply leaves the existing pages untouched.
        if (DevilFB_list == null || DevilFB_list.count == 0)
        {
            return;
        }

        //删除上一个列表
        for (int i = 0; i != m_tempObj.Count; ++i)
        {
            DestroyImmediate(m_tempObj[i]);
        }
        m_tempObj.Clear();

        // Reads datas[0] to datas[count - 1].
        for (int i = 0; i < DevilFB_list.count; ++i)
        {
            GM_Devil devil = DevilFB_list.datas[i];
            if (devil == null)
                continue;

            // Entries with no local FBDetail produce no page.
            FBDetail fd = FBManage.getInitialize().getNowChooseFBDetail(10, choose_chapter, (int)devil.fbid);
            if (fd == null)
                continue;


            // Scale and position are reset after reparenting; the grid places the page when it
            // repositions.
            GameObject template_clone = Instantiate(template_obj) as GameObject;
            template_clone.name = string.Format("page_{0}", fd.Id);
            template_clone.SetActive(true);
            template_clone.transform.parent = template_obj.transform.parent;
            template_clone.transform.localScale = Vector3.one;
            template_clone.transform.localPosition = Vector3.zero;
            m_tempObj.Add(template_clone);

            Transform template_tran = template_clone.transform.Find("template");

            //今天可打次数
            UILabel time_label = template_tran.Find("FBDetail/today").GetComponent<UILabel>();
            time_label.text = string.Format(Localization.Localize("prince fightNum"), devil.residuetimes);

            //副本进入按钮
            Transform btn_tran = template_tran.Find("FBDetail/enter_btn");
            // With no tries left and no resets left, the enter button is hidden and the cleared
            // marker shown instead.
            if (devil.residuetimes == 0 && DevilFB_list.restTime == 0)
            {
                btn_tran.gameObject.SetActive(false);

                Transform sp_tran = template_tran.Find("FBDetail/Sprite (clearance)");
                if (sp_tran != null)
                {
                    sp_tran.gameObject.SetActive(true);
                }
            }
            else
            {
                FTImageButton ftimagebtn = btn_tran.GetComponent<FTImageButton>();
                // A locked dungeon uses btn_1_w in every button state, replaces the tries text
                // with the unlock level and shows the lock; ClickEnter treats btn_1_w as blocked.
                if (devil.unlockstate == 0)
                {
                    ftimagebtn.target.spriteName = "btn_1_w";
                    ftimagebtn.normalSprite = "btn_1_w";
                    ftimagebtn.pressedSprite = "btn_1_w";
                    ftimagebtn.disabledSprite = "btn_1_w";

                    time_label.text = string.Format(Localization.Localize("prince unlockLv"), fd.min_lv);

                    GameObject lock_obj = template_tran.Find("lock").gameObject;
                    if (lock_obj != null)
                        lock_obj.SetActive(true);
                }
                else
                {
                    ftimagebtn.target.spriteName = "btn_1_n";
                    ftimagebtn.normalSprite = "btn_1_n";
                    ftimagebtn.pressedSprite = "btn_1_h";
                    ftimagebtn.disabledSprite = "btn_1_n";
                }

                ftimagebtn.target.transform.localScale = new Vector3(208, 73, 1);
                // The button's name carries the dungeon ID, which ClickEnter parses back.
                ftimagebtn.name = devil.fbid.ToString();

                UILabel btn_label = ftimagebtn.transform.Find("Label").GetComponent<UILabel>();
                if (btn_label != null)
                {
                    // The enter text is shown when tries remain or the VIP level is below 5; only
                    // VIP 5 or higher with zero tries gets the refresh text. Zero tries below VIP
                    // 5 also switches to btn_1_w, so ClickEnter reports it as blocked.
                    if (devil.residuetimes != 0 || FTPlayerLocal.Instance().vip_lv < 5)
                    {
                        //可挑战
                        btn_label.text = Localization.Localize("elite btn in");

                        if (devil.residuetimes == 0 && FTPlayerLocal.Instance().vip_lv < 5)
                        {
                            ftimagebtn.target.spriteName = "btn_1_w";
                            ftimagebtn.normalSprite = "btn_1_w";
                            ftimagebtn.pressedSprite = "btn_1_w";
                            ftimagebtn.disabledSprite = "btn_1_w";
                        }
                    }
                    else
                    {
                        btn_label.text = Localization.Localize("elite btn refsh");
                    }
                }
            }

            //复活次数
            UILabel live_label = template_tran.Find("FBDetail/live_num").GetComponent<UILabel>();
            live_label.text = Localization.Localize("prince reviveNumNew");

            //FB名称
            UITexture fb_name = template_tran.Find("FBDetail/fbName").GetComponent<UITexture>();
            // readICONData returns an empty string when no row is found, giving just "icon/".
            string nameUrl = "icon/" + readICONData(fd.Id, "copynameicon");
            StartCoroutine(setTexture(nameUrl, fb_name, true));
            // This runs before the texture is loaded; setTexture calls MakePixelPerfect again
            // after loading because it is passed true.
            fb_name.MakePixelPerfect();

            //背景头像图
            UITexture head_icon = template_tran.Find("FBBack/headIcon").GetComponent<UITexture>();
            string headUrl = "icon/" + readICONData(fd.Id, "backicon");
            StartCoroutine(setTexture(headUrl, head_icon, false));

            //背景大图
            UITexture fb_icon = template_tran.Find("FBBack/icon").GetComponent<UITexture>();
            string iconUrl = "icon/" + readICONData(fd.Id, "copyicon");
            StartCoroutine(setTexture(iconUrl, fb_icon, false));

            DisplayFBRewardGoods(template_tran.gameObject, fd.Id);

             //首次解锁模块的引导
             if (i == 0 && devil.unlockstate == 1)
             {
                 bool isGuide = Guide_Model.GetHasGuide(NewGuidelines.NG_MagicCopy);
                 GameObject fg = template_tran.Find("FBDetail/TaskGuide").gameObject;
                 fg.SetActive(isGuide);
             }
        }

        //重排grid
        UIGrid grid = transform.Find("Camera/Anchor/Body/Panel").GetComponent<UIGrid>();
        // Asks the UIGrid to lay out the newly added pages.
        grid.repositionNow = true;

		// Jumps straight to the requested page on first load. The offset is measured from 1401
		// here, the same as ClickLeft/ClickRight.
		if(is_go)
		{
			UIPanel uipanel = transform.Find("Camera/Anchor/Body/Panel").GetComponent<UIPanel>();
			int item_id = choose_fbId - FB_PRINCE_FBID_MIN;
            uipanel.transform.localPosition = Vector3.left * item_id * 942;
            // The clip region is centred on the same offset the panel moved by, one page (942)
            // wide. For 1403, item_id is 2, the panel sits at x = -1884 and the clip centre at
            // 1884.
            uipanel.clipRange = new Vector4(item_id * 942, 0,942, 0);
            is_go = false;
		}
    }

    //设置碰撞盒
    private bool SetColiderActive(Transform parent, bool flag)
    {
        // Returns true only when the parent exists and has a BoxCollider, whose enabled flag it
        // then sets.
        if (parent != null)
        {
            BoxCollider box_coider = parent.GetComponent<BoxCollider>();
            if (box_coider != null)
            {
                box_coider.enabled = flag;
                return true;
            }
        }
        return false;
    }

    //进入副本按钮
    private void ClickEnter(GameObject btn)
    {
        // Relies on the numeric name set in returnAllDevil; a non-numeric name makes Int32.Parse
        // throw.
        int fbId = Int32.Parse(btn.name);
        FBDetail fd = FBManage.getInitialize().getNowChooseFBDetail(10, choose_chapter, fbId);
        if (fd == null)
        {
            return;
        }

        //判断是否达到等级限制
        FTImageButton ftimagebtn = btn.GetComponent<FTImageButton>();
        // A btn_1_w button is blocked: if the player's level is below the minimum it shows the
        // required level, otherwise a general refusal message.
        if (ftimagebtn != null && ftimagebtn.target.spriteName.Equals("btn_1_w"))
        {
            if (fd.min_lv > FTPlayerLocal.Instance().lv)
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, string.Format(Localization.Localize("dungeon ret 2"), fd.min_lv));
            else
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("dungeon ret 10")); 

            return;
        }

        UILabel label = btn.transform.Find("Label").GetComponent<UILabel>();
        // The refresh path is recognised by comparing the label with the same localized text
        // returnAllDevil wrote.
        if (label != null && label.text == Localization.Localize("elite btn refsh"))
        {
            if (DevilFB_list.restTime == 0)
            {
                string str = Localization.Localize("no shuaxin times");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
                return;
            }

            // When diamonds fall short, the dialog gets the shortfall, restDiamond minus the
            // current diamonds.
            if (DevilFB_list.restDiamond > (int)FTPlayerLocal.roleInfo.diamond)
            {
                int needNum = DevilFB_list.restDiamond - (int)FTPlayerLocal.roleInfo.diamond;
                if (needNum < 0) needNum = 0;
                GTDialogManager.DialogBoxNoMoneyTip(ZalveFen.GTSceneManager.GetManager().GetCurrentScene(), needNum);
                return;
            }

            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
            string resetTip = Localization.Localize("shuaxin words");
            resetTip = string.Format(resetTip, DevilFB_list.restDiamond, DevilFB_list.restTime);
            GTScene curScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            // The confirm dialog calls SureReset, which sends RequestReset only on OK.
            ZalveFen.GTWindowManager.OpenRelicsDialogBox(curScene, SureReset, Localization.Localize("elite btn refsh"), resetTip);
            return;
        }

        //引导
        bool isshowguide = Guide_Model.GetHasGuide(NewGuidelines.NG_MagicCopy);
        // A pending magic-dungeon guide is marked finished before the team UI opens.
        if (isshowguide)
        {
            NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_MagicCopy);
        }

        m_Team_Model.OpenTeamUI(fd.Id, choose_chapter, 0,  teamType.DevilFB);
    }

    private void SureReset(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            choose_model.notifyfunction("RequestReset", null);
        }
    }

    //奖励物品点击
    private void ClickRewardButton(GameObject btn)
    {
        // The name is the object ID written by DisplayFBRewardGoods.
        int objId = Int32.Parse(btn.name);
        UtilityDialogFactory.pos = new Vector3(485, 1, 0);
        UtilityDialogFactory.ShowGoodsDialog((uint)objId, 1, null, true);
    }

    private void  CloseWin()
    {
        //关闭窗口
        GTWindow win = transform.GetComponent<FTWindowsElite>();
        if (win != null)
            ZalveFen.GTWindowManager.CloseWindow(ref win);
    }

    //show奖励物品
    private void DisplayFBRewardGoods(GameObject FbDetail_obj, int fbid)
    {
        // Slots goods_1 to goods_4 map to loot positions 0 to 3.
        for (int i = 1; i < 5; i++)
        {
            Type_Object obj = GetRewardGoods(fbid, i - 1);
            GameObject goods_go = FbDetail_obj.transform.Find("FBDetail/Reward/grid/goods_" + i.ToString()).gameObject;
            // Each slot is hidden first and shown again only when a reward exists for its
            // position.
            if (goods_go != null)
                goods_go.SetActive(false);

            if (obj != null)
            {
                goods_go.SetActive(true);
                goods_go.name = obj.m_id.ToString();

                UITexture goods_icon = goods_go.transform.Find("icon").GetComponent<UITexture>();
                string iconUrl = "icon/" + obj.m_objecticon;
                StartCoroutine(setTexture(iconUrl, goods_icon, false));

                UILabel goods_label = goods_go.transform.Find("Label").GetComponent<UILabel>();
                // Only this one object ID shows its coloured name; every other reward gets an
                // empty label.
                if (obj.m_id == 1306650001)
                {
                    goods_label.text = obj.s_color + obj.m_name;
                }
                else
                {
                    goods_label.text = string.Empty;
                }
            }
        }
    }

    //从db中读数据
    private string readICONData(int fbid, string field)
    {
        // Opens game.db on every call; a failed open is logged, but the query is still attempted.
        LocalConifg db = LocalConifg.getInstance();
        bool isopen = db.open("game.db");
        if (!isopen)
        {
            Helper.LogError("open local db failed");
        }

        //是否有对象
        string result = string.Empty;
        localItem item = null;
        string sql = "select * from type_copy where id=" + fbid + ";";
        isopen = db.getLocalItem(sql, out item);
        // The first row's column is read; with no row, the empty string is returned without
        // closing the item.
        if (isopen && item != null && item.read())
        {
            result = item.getByColumnName(field, string.Empty);
        }
        else
        {
            return result;
        }
        item.close();

        return result;
    }

    //替换图片
    public IEnumerator setTexture(string texturename, UITexture texture, bool is_makepixel)
    {
        // Loads the named texture from pak files into a holder, waits for that coroutine, then
        // assigns it with the Unlit/Transparent Colored shader.
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
        {
            yield return 0;
        }

        TextureHolder holder = new TextureHolder();
        yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
        texture.mainTexture = holder.m_Texture;
        texture.shader = Shader.Find("Unlit/Transparent Colored");

        // Pixel-perfect sizing is applied only when asked, after the texture is in place.
        if (is_makepixel)
        {
            texture.MakePixelPerfect();
        }
    }

    //得到副本的物品奖励
    private Type_Object GetRewardGoods(int fbid, int postion)
    {
        LocalConifg db = LocalConifg.getInstance();
        bool isopen = db.open("game.db");
        if (!isopen)
        {
            Helper.LogError("open local db failed");
        }

        //是否有对象
        Type_Object obj = null;
        localItem item = null;
        string sql = "select * from type_copyloot where copyid=" + fbid + " and position=" + postion + ";";
        isopen = db.getLocalItem(sql, out item);
        // Every row for the dungeon and position is read; rows for another profession are skipped,
        // -1 means any profession, and the last matching row wins.
        while (isopen && item != null && item.read())
        {
            int profession = item.getByColumnName("profession", 0);
            if (profession != -1 && profession != (int)FTPlayerLocal.Instance().profession)
            {
                continue;
            }

            int objId = item.getByColumnName("objectid", 0);
            obj = Local_Type_Object.getInstance().GetObj((uint)objId);
        }
        item.close();

        return obj;
    }

    /// <summary>
    /// Formats seconds as hh:mm:ss, returning an empty string for zero or less. 3725 gives
    /// 01:02:05; hours are not capped, so 360000 gives 100:00:00.
    /// </summary>
    private string CountDownTime(int second)
    {
        if (second <= 0)
            return string.Empty;

        int hour = (second - (second % 3600)) / 3600;
        int min = (second % 3600) / 60;
        second = second % 60;
        string result = string.Empty;

        if (hour < 10) result = result + "0" + hour.ToString();
        else result += hour.ToString();
        result += ":";

        if (min < 10) result = result + "0" + min.ToString();
        else result += min.ToString();
        result += ":";

        if (second < 10) result = result + "0" + second.ToString();
        else result += second.ToString();

        return result;
    }

    /// <summary>
    /// Reads propertyvalue from type_vipaccess for the given VIP level and property type; 0 when no
    /// row is found.
    /// </summary>
    private int GetNum(int type, int level)
    {
        LocalConifg db = LocalConifg.getInstance();
        bool isopen = db.open("game.db");
        if (!isopen)
        {
            Helper.LogError("open local db failed");
        }

        //是否有对象
        int value = 0;
        localItem item = null;
        string sql = "select * from type_vipaccess where viplevel=" + level + " and propertytype=" + type + ";";
        isopen = db.getLocalItem(sql, out item);
        if (isopen && item != null && item.read())
        {
            value = item.getByColumnName("propertyvalue", 0);
        }
        else
        {
            return value;
        }
        item.close();

        return value;
    }

}
