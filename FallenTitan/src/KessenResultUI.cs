/*
 * Runs the end-of-battle result window for this mode. It reads the local player's result record
 * and shows the old level with its stars or score. It then animates the change to the new values,
 * closes itself and notifies the model. Start caches UI nodes and effect prefabs and makes a first
 * attempt at the display. ShowResultWin and ShowResultLose do nothing until bEndPlayIcon is true,
 * and EndForWin and EndForLose set it just before calling them. From there control runs as a timed
 * chain: ShowBaseUI, PlayEffStarNumChange, one star or score coroutine, PlayEffUpOrDown,
 * PlayEffLevelChange and CloseWindow, all sharing dataInfo and curStarUI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using FallenTitan;
using ZalveFen;

// 讨伐结算界面
public class KessenResultUI : GTWindow
{
    /// <summary>
    /// Kessen model found in Start. It is registered with this window's game object and notified
    /// from CloseWindow. When the manager returns null, neither of those happens.
    /// </summary>
    BaseModel model;
	// base层
	Transform baseUI;
	// 失败
	Transform FaileUI;
	// 成功
	Transform successUI;
	// 成功信息
	Transform successDataUI;
	// 下级星，5个模式
	Transform stars2UI;
	/// <summary>
	/// Star rows for a maximum star count of 2, 3, 4 or 5. The star methods pick one by maximum,
	/// and any maximum other than 2, 3 or 4 falls to the five-star row. Each row needs children
	/// named Star1 up to StarN.
	/// </summary>
	Transform stars3UI;
	Transform stars4UI;
	Transform stars5UI;
	// 加星特效父亲
	Transform EffUI;
	// 分数
	Transform ScoreUI;
	/// <summary>
	/// Shows the score text built from the localized "Kessen Tip Score" template, first with the
	/// old value and later with the new or counting values.
	/// </summary>
	UILabel LabelScoreL;
	/// <summary>
	/// Shows the size of the score change next to ImgOP while ShowEffChangeTopLevel runs.
	/// </summary>
	UILabel LabelScoreR;
	
	// 分数操作
	UISprite ImgOP;
	// 等级信息
	UISprite ImgLevelL;
	UISprite ImgLevelR;
	// 等级文字
	UISprite ImgTip;
	UISprite ImgTipL;
	UISprite ImgTipR;
	
	// 等级上下
	UISprite ImgUpOrDown;
	
	/// <summary>
	/// Win-streak markers. ShowMoreWinInfo switches the first m_combotime of them, up to three, to
	/// sprite "29".
	/// </summary>
	UISprite winMark1;
	UISprite winMark2;
	UISprite winMark3;
	UILabel LabelWinNum;

    // 添加星星
    GameObject addStar;
    /// <summary>
    /// Effect prefabs loaded in Start. One addStar copy is made per gained star and one subStar
    /// copy per lost star. Each copy is parented under EffUI and kept in EffStarList so
    /// ClearStarEff can destroy it.
    /// </summary>
    GameObject subStar;
    // 加星的特效
    List<GameObject> EffStarList;

    /// <summary>
    /// Seconds to wait after spawning a star effect before that star's sprite changes. Every loop
    /// except the gain loop in ShowEffChangeNormal also waits 0.3 s per star.
    /// </summary>
    float waitStarTime = 0.5f;

    /// <summary>
    /// Gate for ShowResultWin and ShowResultLose. It is false by default. ForShowResult sets it
    /// true, then clears it again when it opens the win or lose panel, so the result plays only
    /// after EndForWin or EndForLose.
    /// </summary>
    bool bEndPlayIcon;
    // 当前使用的UI
    Transform curStarUI;
    
    /// <summary>
    /// Result record for the local role, set in DataComeAndUpdata. The old values are oldLevel,
    /// oldStarNum and oldStarMaxNum, and the new ones are topfightlevel, topfightstar and
    /// topfightstarmax. Level 0 is shown as a score instead of stars. A drop in the level number
    /// takes the star-adding path.
    /// </summary>
    RightInfo dataInfo;

    void Start()
    {
        // The list must exist before any effect is spawned or cleared. ClearStarEff replaces it
        // with a new list instead of emptying it.
        EffStarList = new List<GameObject>();

        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Kessen);
        // Registers this object under the same name as the DataComeAndUpdata method, so the model
        // can reach it later.
        if(model != null)
        {
            // 通知绑定
            model.RegisterViewObject("DataComeAndUpdata", this.gameObject);
        }

        // 加星特效
        addStar = Resources.Load("ui/scene_kessen/effect/JD_star1/JD_star1") as GameObject;
        // Resources.Load returns null for a missing path, and the as-cast also yields null for a
        // non-GameObject asset.
        subStar = Resources.Load("ui/scene_kessen/effect/JD_star2/JD_star2") as GameObject;

		// Each lookup below assigns its field only when the child path exists, so a missing node
		// leaves that field null.
		Transform tmpObj;
		// 基础部分
		tmpObj = this.transform.Find("Camera/Anchor/Panel/Base");
		if(tmpObj != null)
		{
			baseUI = tmpObj;
		}
		tmpObj = this.transform.Find("Camera/Anchor/Panel/Faile");
		if(tmpObj != null)
		{
			FaileUI = tmpObj;
		}
		tmpObj = this.transform.Find("Camera/Anchor/Panel/success");
		if(tmpObj != null)
		{
			successUI = tmpObj;
		}
		tmpObj = this.transform.Find("Camera/Anchor/Panel/success/UI");
		if(tmpObj != null)
		{
			successDataUI = tmpObj;
		}
        // 星的部分
		tmpObj = this.transform.Find("Camera/Anchor/Panel/StarsUI2");
		if(tmpObj != null)
        {
            stars2UI = tmpObj;
		}
		tmpObj = this.transform.Find("Camera/Anchor/Panel/StarsUI3");
		if(tmpObj != null)
        {
            stars3UI = tmpObj;
		}
		tmpObj = this.transform.Find("Camera/Anchor/Panel/StarsUI4");
		if(tmpObj != null)
        {
            stars4UI = tmpObj;
		}
		tmpObj = this.transform.Find("Camera/Anchor/Panel/StarsUI5");
		if(tmpObj != null)
        {
            stars5UI = tmpObj;
		}
		tmpObj = this.transform.Find("Camera/Anchor/Panel/EffUI");
		if(tmpObj != null)
        {
            EffUI = tmpObj;
		}
		// 分数部分
		tmpObj = this.transform.Find("Camera/Anchor/Panel/ScoreUI");
		if(tmpObj != null)
        {
            ScoreUI = tmpObj;
		}
		// The score labels and the +/- sprite sit under ScoreUI, which ShowOldScoreInfo and
		// ShowNewScoreInfo activate.
		tmpObj = this.transform.Find("Camera/Anchor/Panel/ScoreUI/LabelL");
		if(tmpObj != null)
        {
            LabelScoreL = tmpObj.GetComponent<UILabel>();
        }
		tmpObj = this.transform.Find("Camera/Anchor/Panel/ScoreUI/LabelR");
		if(tmpObj != null)
        {
            LabelScoreR = tmpObj.GetComponent<UILabel>();
        }
		tmpObj = this.transform.Find("Camera/Anchor/Panel/ScoreUI/ImgOP");
		if(tmpObj != null)
        {
            ImgOP = tmpObj.GetComponent<UISprite>();
        }
		// 等级信息
		tmpObj = this.transform.Find("Camera/Anchor/Panel/Base/ImgL");
		if(tmpObj != null)
        {
            ImgLevelL = tmpObj.GetComponent<UISprite>();
        }
		tmpObj = this.transform.Find("Camera/Anchor/Panel/Base/ImgR");
		if(tmpObj != null)
        {
            ImgLevelR = tmpObj.GetComponent<UISprite>();
        }
		tmpObj = this.transform.Find("Camera/Anchor/Panel/Base/ImgTip");
		if(tmpObj != null)
        {
            ImgTip = tmpObj.GetComponent<UISprite>();
        }
		tmpObj = this.transform.Find("Camera/Anchor/Panel/Base/ImgTipL");
		if(tmpObj != null)
        {
            ImgTipL = tmpObj.GetComponent<UISprite>();
        }
		tmpObj = this.transform.Find("Camera/Anchor/Panel/Base/ImgTipR");
		if(tmpObj != null)
        {
            ImgTipR = tmpObj.GetComponent<UISprite>();
        }
		// 等级上下
		tmpObj = this.transform.Find("Camera/Anchor/Panel/Base/ImgUpOrDown");
		if(tmpObj != null)
        {
            ImgUpOrDown = tmpObj.GetComponent<UISprite>();
        }
        /// 成功提示
		tmpObj = this.transform.Find("Camera/Anchor/Panel/success/UI/LabelWinNum");
		if(tmpObj != null)
        {
            LabelWinNum = tmpObj.GetComponent<UILabel>();
        }
		tmpObj = this.transform.Find("Camera/Anchor/Panel/success/UI/WinMark1");
		if(tmpObj != null)
        {
            winMark1 = tmpObj.GetComponent<UISprite>();
        }
		tmpObj = this.transform.Find("Camera/Anchor/Panel/success/UI/WinMark2");
		if(tmpObj != null)
        {
            winMark2 = tmpObj.GetComponent<UISprite>();
        }
		tmpObj = this.transform.Find("Camera/Anchor/Panel/success/UI/WinMark3");
		if(tmpObj != null)
        {
            winMark3 = tmpObj.GetComponent<UISprite>();
        }

        // First display attempt. It draws only if bEndPlayIcon is already true and a record is
        // found.
        DataComeAndUpdata();
    }

    /// <summary>
    /// 展示结果界面（胜利/失败)
    /// </summary>
    public void Show(bool m_result)
    {
        // Calls slowPlay(5f) on the fight scene UI, then reveals the result panel after a delay in
        // ForShowResult.
        FightSceneUI.singleton().slowPlay(5f);
        StartCoroutine(ForShowResult(m_result));
    }
    IEnumerator ForShowResult(bool result)
    {
        // WaitForSeconds follows Time.timeScale, so this 0.8 s delay is scaled time.
        yield return new WaitForSeconds(0.8f);

        // Setting the flag first leaves the gate open when no matching panel exists. When the
        // panel exists, the gate is closed again until its end handler runs.
        bEndPlayIcon = true;
        if (result)
        {
            if (successUI)
            {
                bEndPlayIcon = false;
                successUI.gameObject.SetActive(true);
            }
        }
        else
        {
            if (FaileUI)
            {
                bEndPlayIcon = false;
                FaileUI.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// 曰：失败动画结束，可以演示结果
    /// </summary>
    void EndForLose()
    {
        // Opens the gate and draws the lose result from the record already held in dataInfo.
        bEndPlayIcon = true;
        ShowResultLose();
    }
    /// <summary>
    /// 曰：胜利动画结束，可以演示结果
    /// </summary>
    void EndForWin()
    {
        // Opens the gate and draws the win result from the record already held in dataInfo.
        bEndPlayIcon = true;
        ShowResultWin();
    }
    // 得到数据展现
    void DataComeAndUpdata()
    {
        // Looks up the newest result for the local role. With no record nothing is drawn, and
        // dataInfo stays null for the later guards.
        dataInfo = Kessen_Manage.GetInstance().GetTopFightReslutInfo(FTPlayerLocal.roleInfo.m_RoleID);
        if(dataInfo != null)
        {
            // 获取胜利或者失败
            if(dataInfo.m_result)
            {
                ShowResultWin();
            }
            else
            {
                ShowResultLose();
            }
        }
    }
    // 胜利
    void ShowResultWin()
    {
        // Both guards matter. When called from Start while the panel animation is still pending,
        // bEndPlayIcon is false and nothing is drawn.
        if(bEndPlayIcon && dataInfo != null)
        {
            ShowBaseUI();
            // Only the win path shows the streak panel. Both paths share the base view and the
            // star-change animation.
            ShowMoreWinInfo();
            // 特效
            PlayEffStarNumChange();
        }
    }
    // 失败
    void ShowResultLose()
    {
        if(bEndPlayIcon && dataInfo != null)
        {
            ShowBaseUI();
            PlayEffStarNumChange();
        }
    }
    // 连续胜利的信息
    void ShowMoreWinInfo()
    {
        if(dataInfo != null && successDataUI != null)
        {
            successDataUI.gameObject.SetActive(true);
            // Markers fill cumulatively: m_combotime 2 sets markers 1 and 2, and any value of 3 or
            // more sets all three.
            if(dataInfo.m_combotime >= 1)
            {
                winMark1.spriteName = "29";
                winMark1.MakePixelPerfect();
            }
            if(dataInfo.m_combotime >= 2)
            {
                winMark2.spriteName = "29";
                winMark2.MakePixelPerfect();
            }
            if(dataInfo.m_combotime >= 3)
            {
                winMark3.spriteName = "29";
                winMark3.MakePixelPerfect();
            }
            // The localized template is formatted with m_combotime as its only argument.
            string strDes = Localization.Localize("Kessen Tip WinMore");
            strDes = string.Format(strDes,dataInfo.m_combotime);
            LabelWinNum.text = strDes;
        }
    }
    //// base 基础
    void ShowBaseUI()
    {
        // 基础
        if(baseUI != null)
        {
            baseUI.gameObject.SetActive(true);
        }
        // 等级信息
        if(ImgLevelL != null && ImgLevelR != null)
        {
            // Splits the old level into digit sprites. Level 23 gives "count_2" and "count_3" with
            // ImgR shifted to x 12.5. Level 7 gives m_L 0, so the tens sprite is hidden and ImgR
            // moves to x 0.
            uint m_L = dataInfo.oldLevel / 10;
            uint m_R = dataInfo.oldLevel % 10;
            if(m_L > 0)
            {
                ImgLevelL.gameObject.SetActive(true);
                // 两位数时的需要重新确定位置
                ImgLevelR.transform.localPosition = new Vector3(12.5f,6.0f,-10.0f);
                ImgLevelL.spriteName = "count_"+m_L;
                ImgLevelR.spriteName = "count_"+m_R;
                ImgLevelL.MakePixelPerfect();
                ImgLevelR.MakePixelPerfect();
            }
            else
            {
                ImgLevelL.gameObject.SetActive(false);
                ImgLevelR.transform.localPosition = new Vector3(0.0f,6.0f,-10.0f);
                // Level 0 has no digit, so ImgR shows sprite "255" instead.
                if(dataInfo.oldLevel == 0)
                {
                    // 星星，无星星无等级
                    ImgLevelR.spriteName = "255";
                }
                else
                {
                    ImgLevelR.spriteName = "count_"+m_R;
                }
                ImgLevelR.MakePixelPerfect();
            }
        }
        // 获取星星信息
        if(dataInfo.oldLevel != 0)
        {
            // A nonzero old level is shown as stars and sets curStarUI. Level 0 is shown as a
            // score and leaves curStarUI unchanged.
            ShowOldStarInfo();
        }
        else
        {
            ShowOldScoreInfo();
        }
    }
    /// <summary>
    /// Picks the row for oldStarMaxNum and sets every star to "27", then shows the row. It then
    /// gives stars 1 to oldStarNum "26" and the rest "27". Example: a maximum of 3 with oldStarNum
    /// 2 gives 26, 26, 27. The chosen row stays in curStarUI for ShowEffChangeNormal.
    /// </summary>
    void ShowOldStarInfo()
    {
        if(dataInfo.oldStarMaxNum == 2)
        {
            curStarUI = stars2UI;
        }
        else if(dataInfo.oldStarMaxNum == 3)
        {
            curStarUI = stars3UI;
        }
        else if(dataInfo.oldStarMaxNum == 4)
        {
            curStarUI = stars4UI;
        }
        else
        {                
            curStarUI = stars5UI;
        }
        if(curStarUI != null)
        {
            // 全黑
            for (int i = 1; i <= dataInfo.oldStarMaxNum; i++)
            {
                GameObject star = curStarUI.Find("Star" + i).gameObject;
                if (star != null)
                {
                    UISprite imgStar = star.GetComponent<UISprite>();
                    if (imgStar != null)
                    {
                        imgStar.spriteName = "27";
                        imgStar.MakePixelPerfect();
                    }
                }
            }
            curStarUI.gameObject.SetActive(true);
            for (int i = 1; i <= dataInfo.oldStarMaxNum; i++)
            {
                GameObject star = curStarUI.Find("Star" + i).gameObject;
                if (star != null)
                {
                    UISprite imgStar = star.GetComponent<UISprite>();
                    if (imgStar != null)
                    {
                        imgStar.spriteName = (dataInfo.oldStarNum >= i) ? ("26") : ("27");
                        imgStar.MakePixelPerfect();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Runs after a drop in the level number. It hides the old row, destroys earlier effects and
    /// switches curStarUI to the row for topfightstarmax. After setting every star to "27", it
    /// lights stars 1 to topfightstar one by one, each with an addStar effect. Example: new stars 2
    /// lights Star1 and then Star2, each after 0.5 s plus 0.3 s. It ends by calling PlayEffUpOrDown
    /// after another 0.3 s.
    /// </summary>
    IEnumerator ShowAddNewStarInfo()
    {
        if(curStarUI != null)
        {
            curStarUI.gameObject.SetActive(false);
        }

        ClearStarEff();

        if(dataInfo.topfightstarmax == 2)
        {
            curStarUI = stars2UI;
        }
        else if(dataInfo.topfightstarmax == 3)
        {
            curStarUI = stars3UI;
        }
        else if(dataInfo.topfightstarmax == 4)
        {
            curStarUI = stars4UI;
        }
        else
        {                
            curStarUI = stars5UI;
        }
        if(curStarUI != null)
        {
            // 全黑
            for (int i = 1; i <= dataInfo.topfightstarmax; i++)
            {
                GameObject star = curStarUI.Find("Star" + i).gameObject;
                if (star != null)
                {
                    UISprite imgStar = star.GetComponent<UISprite>();
                    if (imgStar != null)
                    {
                        imgStar.spriteName = "27";
                        imgStar.MakePixelPerfect();
                    }
                }
            }
            curStarUI.gameObject.SetActive(true);

            for (int i = 1; i <= dataInfo.topfightstar; i++)
            {
                GameObject star = curStarUI.Find("Star" + i).gameObject;
                if (star != null)
                {
                    // 构建加星特效
                    GameObject addEff = Instantiate(addStar) as GameObject;
                    if (addEff != null)
                    {
                        addEff.transform.parent = EffUI;
                        addEff.transform.localPosition = new Vector3(star.transform.localPosition.x-1.0f,star.transform.localPosition.y,-10);
                        addEff.transform.localScale = Vector3.one;
           
                        EffStarList.Add(addEff);

                        yield return new WaitForSeconds(waitStarTime);
                    }
                    UISprite imgStar = star.GetComponent<UISprite>();
                    if (imgStar != null)
                    {
                        // Within this loop i never exceeds topfightstar, so each visited star gets
                        // "26".
                        imgStar.spriteName = (dataInfo.topfightstar >= i) ? ("26") : ("27");
                        imgStar.MakePixelPerfect();
                    }
                    yield return new WaitForSeconds(0.3f);
                }
            }
        }

        yield return new WaitForSeconds(0.3f);
        PlayEffUpOrDown();
    }
    // 减星
    IEnumerator ShowSubNewStarInfo()
    {
        // Mirror of ShowAddNewStarInfo for a rise in the level number. The new row starts with
        // every star set to "26". Stars from topfightstarmax down to topfightstar + 1 then go
        // dark, each with a subStar effect. Example: a maximum of 3 with new stars 1 clears Star3
        // and then Star2.
        if(curStarUI != null)
        {
            curStarUI.gameObject.SetActive(false);
        }

        ClearStarEff();

        if(dataInfo.topfightstarmax == 2)
        {
            curStarUI = stars2UI;
        }
        else if(dataInfo.topfightstarmax == 3)
        {
            curStarUI = stars3UI;
        }
        else if(dataInfo.topfightstarmax == 4)
        {
            curStarUI = stars4UI;
        }
        else
        {                
            curStarUI = stars5UI;
        }
        if(curStarUI != null)
        {
            for (int i = 1; i <= dataInfo.topfightstarmax; i++)
            {
                GameObject star = curStarUI.Find("Star" + i).gameObject;
                if (star != null)
                {
                    UISprite imgStar = star.GetComponent<UISprite>();
                    if (imgStar != null)
                    {
                        // 置白
                        imgStar.spriteName = "26";
                        imgStar.MakePixelPerfect();
                    }
                }
            }
            curStarUI.gameObject.SetActive(true);

            // Counts down from the new maximum. When topfightstar equals the maximum, no star
            // changes.
            for (int i = (int)dataInfo.topfightstarmax; i > dataInfo.topfightstar; i--)
            {
                GameObject star = curStarUI.Find("Star" + i).gameObject;
                if (star != null)
                {
                    // 构建减星特效
                    GameObject subEff = Instantiate(subStar) as GameObject;
                    if (subEff != null)
                    {
                        subEff.transform.parent = EffUI;
                        subEff.transform.localPosition = new Vector3(star.transform.localPosition.x-1.0f,star.transform.localPosition.y,-10);
                        subEff.transform.localScale = Vector3.one;
           
                        EffStarList.Add(subEff);

                        yield return new WaitForSeconds(waitStarTime);
                    }                
                    UISprite imgStar = star.GetComponent<UISprite>();
                    if (imgStar != null)
                    {
                        // Here i is always above topfightstar, so the result is "27".
                        imgStar.spriteName = (dataInfo.topfightstar >= i) ? ("26") : ("27");
                        imgStar.MakePixelPerfect();
                    }
                    yield return new WaitForSeconds(0.3f);
                }
            }
        }

        yield return new WaitForSeconds(0.3f);
        PlayEffUpOrDown();
    }
    // 记录分数
    void ShowOldScoreInfo()
    {
        // Score view used when the old level is 0. It shows ScoreUI with oldStarNum placed in the
        // localized score template.
        if(ScoreUI != null && dataInfo != null && LabelScoreL != null)
        {
            ScoreUI.gameObject.SetActive(true);
            
            string strDes = Localization.Localize("Kessen Tip Score");
            strDes = string.Format(strDes,dataInfo.oldStarNum);
            LabelScoreL.text = strDes;
        }
    }
    /// <summary>
    /// Used when a nonzero level moves to level 0. It hides the star row and its effects, shows
    /// topfightstar as the score, and calls PlayEffUpOrDown with no delay.
    /// </summary>
    void ShowNewScoreInfo()
    {
        if(curStarUI != null)
        {
            curStarUI.gameObject.SetActive(false);
        }

        ClearStarEff();

        if(ScoreUI != null && dataInfo != null && LabelScoreL != null)
        {
            ScoreUI.gameObject.SetActive(true);
            
            string strDes = Localization.Localize("Kessen Tip Score");
            strDes = string.Format(strDes,dataInfo.topfightstar);
            LabelScoreL.text = strDes;
        }

        PlayEffUpOrDown();
    }

    // 显示新的数据
    void ShowNewDataInfo()
    {
        // Redraws the level digits for topfightlevel with the same split and positions as
        // ShowBaseUI, then decides which tip sprites to turn on.
        if(ImgLevelL != null && ImgLevelR != null)
        {
            uint m_L = dataInfo.topfightlevel / 10;
            uint m_R = dataInfo.topfightlevel % 10;
            if(m_L > 0)
            {
                ImgLevelL.gameObject.SetActive(true);
                ImgLevelR.transform.localPosition = new Vector3(12.5f,6.0f,-10.0f);
                ImgLevelL.spriteName = "count_"+m_L;
                ImgLevelR.spriteName = "count_"+m_R;
                ImgLevelL.MakePixelPerfect();
            }
            else
            {
                ImgLevelL.gameObject.SetActive(false);
                ImgLevelR.transform.localPosition = new Vector3(0.0f,6.0f,-10.0f);
                if(dataInfo.topfightlevel == 0)
                {
                    // 星星，无星星无等级
                    ImgLevelR.spriteName = "255";
                }
                else
                {
                    ImgLevelR.spriteName = "count_"+m_R;
                }
                ImgLevelR.MakePixelPerfect();
            }
        }

        // 判断失败
        // 最高记录达到100才会出现即将还有通告
        if(!dataInfo.m_result && ImgTip != null && dataInfo.topfightlevel == dataInfo.oldLevel 
           && dataInfo.topfightstar == dataInfo.oldStarNum && dataInfo.topfightlevel != 0)
        {
            // ImgTip appears only on a loss that left both level and stars unchanged at a nonzero
            // level.
            ImgTip.gameObject.SetActive(true);
        }
        // 开启level100
        if(dataInfo.isactive && ImgTipL != null && ImgTipR != null)
        {
            // When isactive is set, ImgTipR shows "35" for level 0 and "34" otherwise, and both
            // tip sprites are enabled.
            if(dataInfo.topfightlevel == 0)
            {
                ImgTipR.spriteName = "35";
            }
            else
            {
                ImgTipR.spriteName = "34";
            }
            ImgTipR.MakePixelPerfect();
            ImgTipL.gameObject.SetActive(true);
            ImgTipR.gameObject.SetActive(true);
        }
    }

    // 播放特效
    // 等级不变的增加亦或者减少
    void PlayEffStarNumChange()
    {
        // Chooses the animation by comparing old and new values. Both levels at 0 sets bTT and
        // animates the score. A lower level number, or more stars at the same level, sets bAdd.
        // When level and stars both match, it only calls PlayEffUpOrDown after 1.5 s.
        float waitTime = 0.0f;

        if(dataInfo != null)
        {
            bool bAdd = false;
            bool bTop = false;
            bool bTT = false;
            // 增加和前200有关
            if(dataInfo.oldLevel == 0 && dataInfo.topfightlevel == 0)
            {
                // 前200的增减
                bTT = true;
            }
            // bTop can only be true together with bAdd, because a topfightlevel of 0 is below any
            // nonzero oldLevel.
            if(dataInfo.oldLevel != 0 && dataInfo.topfightlevel == 0)
            {
                bTop = true;
            }

            // 判断等级增减
            if(dataInfo.topfightlevel < dataInfo.oldLevel || (dataInfo.topfightstar > dataInfo.oldStarNum && dataInfo.topfightlevel == dataInfo.oldLevel))
            {
                bAdd = true;
            }
            else if(!(dataInfo.topfightlevel > dataInfo.oldLevel || (dataInfo.topfightstar < dataInfo.oldStarNum && dataInfo.topfightlevel == dataInfo.oldLevel)))
            {
                // Reached when the level and the star count both match, so no star animation
                // plays.
                waitTime = 1.5f;
                // 等级和星数都不变
                Invoke("PlayEffUpOrDown",waitTime);
                return;
            }
            // 前面还有一级
            if(bTT)
            {
                // 100级的加星
                StartCoroutine(ShowEffChangeTopLevel());                
            }
            else
            {
                // 普通加星
                if(!bTT && !bTop)
                {
                    // Both branches start the same coroutine. bTop is passed on so
                    // ShowEffChangeNormal can switch to the score view after filling the stars.
                    StartCoroutine(ShowEffChangeNormal(bAdd,bTop));
                }
                else
                {
                    StartCoroutine(ShowEffChangeNormal(bAdd,bTop));
                }
            }
        }
    }
    /// <summary>
    /// Score change between two level-0 results. It shows ImgOP as "op_plus" or "op_sub" with the
    /// size of the change, hides both after 1.3 s, then steps LabelScoreL from oldStarNum to
    /// topfightstar inclusive at 0.7 s per value. Example: old 5 and new 3 shows "op_sub" with 2,
    /// then 5, 4 and 3.
    /// </summary>
    IEnumerator ShowEffChangeTopLevel()
    {
        if(ImgOP != null && LabelScoreR != null && LabelScoreL != null)
        {
            // 播放UP特效，数据改变
            ImgOP.spriteName = (dataInfo.topfightstar > dataInfo.oldStarNum) ? ("op_plus") : ("op_sub");
            ImgOP.MakePixelPerfect();
            // Subtracting the smaller from the larger keeps the unsigned difference from wrapping
            // below zero.
            LabelScoreR.text = ((dataInfo.topfightstar > dataInfo.oldStarNum) ? (dataInfo.topfightstar-dataInfo.oldStarNum) : (dataInfo.oldStarNum-dataInfo.topfightstar)).ToString();
            ImgOP.gameObject.SetActive(true);
            LabelScoreR.gameObject.SetActive(true);

            yield return new WaitForSeconds(1.3f);
            // 去除特效
            ImgOP.gameObject.SetActive(false);
            LabelScoreR.gameObject.SetActive(false);
            // 播放数字变化效果，从之前到现在
            string strDes = Localization.Localize("Kessen Tip Score");
            if(dataInfo.oldStarNum > dataInfo.topfightstar)
            {
                for (int i = (int)dataInfo.oldStarNum; i >= dataInfo.topfightstar; i--)
                {
                    LabelScoreL.text = string.Format(strDes,i);
                    yield return new WaitForSeconds(0.7f);                    
                }
            }
            else
            {
                for (int i = (int)dataInfo.oldStarNum; i <= dataInfo.topfightstar; i++)
                {
                    LabelScoreL.text = string.Format(strDes,i);
                    yield return new WaitForSeconds(0.7f);                    
                }
            }
        }
        // This wait runs even when a label is missing, so the chain still reaches PlayEffUpOrDown.
        yield return new WaitForSeconds(0.9f);
        PlayEffUpOrDown();
    }

    /// <summary>
    /// Animates stars on the row ShowOldStarInfo chose. If curStarUI was never set, as when level 0
    /// moves to a nonzero level, or if EffUI is missing, it goes straight to PlayEffUpOrDown.
    /// </summary>
    IEnumerator ShowEffChangeNormal(bool bAdd,bool bTop)
    {
        // 可能是加也可以减少星星
        if(curStarUI != null && dataInfo != null && EffUI != null)
        {
            // 等级提升，星星增加, 动画
            if(bAdd)
            {
                // 加星，加的可能不止一个,星星也可能修改为极限星星数
                uint maxNum = (dataInfo.topfightlevel < dataInfo.oldLevel) ? (dataInfo.oldStarMaxNum) : (dataInfo.topfightstar);
				// After a drop in the level number, the old row fills to oldStarMaxNum; otherwise
				// it fills to topfightstar. Example: level 5 with 2 of 3 stars dropping to level 4
				// lights Star3. After 0.9 s, ShowAddNewStarInfo then draws the row for level 4.
				for (int i = (int)dataInfo.oldStarNum+1; i <= maxNum; i++)
                {
                    GameObject star = curStarUI.Find("Star" + i).gameObject;
                    if (star != null)
                    {
                        // 构建加星特效
                        GameObject addEff = Instantiate(addStar) as GameObject;
                        if (addEff != null)
                        {
                            addEff.transform.parent = EffUI;
                            addEff.transform.localPosition = new Vector3(star.transform.localPosition.x-1.0f,star.transform.localPosition.y,-10);
                            addEff.transform.localScale = Vector3.one;
           
                            EffStarList.Add(addEff);

                            yield return new WaitForSeconds(waitStarTime);
                        }
                        UISprite imgStar = star.GetComponent<UISprite>();
                        if (imgStar != null)
                        {
                            // i never exceeds maxNum here, so each visited star gets "26".
                            imgStar.spriteName = (maxNum >= i) ? ("26") : ("27");
                            imgStar.MakePixelPerfect();
                        }
                    }
                }
                // 这里需要确定是上升还是下降,判定是星数上升不是等级上升
                if(dataInfo.topfightlevel < dataInfo.oldLevel)
                {
                    // The level changed, so after a pause the view switches to the score (bTop) or
                    // to the new level's star row.
                    yield return new WaitForSeconds(0.9f);
                    // 星数达到上升等级时才计算
                    if(bTop)
                    {
                        ShowNewScoreInfo();
                    }
                    else
                    {
                        // 等级上升要去除现在的获取新的星级从1开始
                        StartCoroutine(ShowAddNewStarInfo());                        
                    }                    
                }
                else
                {
                    // 改变模式,特效播放
                    PlayEffLevelChange();
                }
            }
            else
            {
                // 减星，减少可能两个
                uint minNum = (dataInfo.topfightlevel > dataInfo.oldLevel) ? (0) : (dataInfo.topfightstar);
				// A rise in the level number empties the whole old row (minNum 0) before
				// ShowSubNewStarInfo draws the new one. At the same level, only stars above
				// topfightstar go dark. Example: 3 old stars and 1 new star clears Star3 and then
				// Star2.
				for (int i = (int)dataInfo.oldStarNum; i > minNum; i--)
				{
                    GameObject star = curStarUI.Find("Star" + i).gameObject;
                    if (star != null)
                    {
                        // 构建减星特效
                        GameObject subEff = Instantiate(subStar) as GameObject;
                        if (subEff != null)
                        {
                            subEff.transform.parent = EffUI;
                            subEff.transform.localPosition = new Vector3(star.transform.localPosition.x-1.0f,star.transform.localPosition.y,-10);
                            subEff.transform.localScale = Vector3.one;
           
                            EffStarList.Add(subEff);

                            yield return new WaitForSeconds(waitStarTime);
                        }
                        UISprite imgStar = star.GetComponent<UISprite>();
                        if (imgStar != null)
                        {
                            // i is always above minNum in this loop, so every visited star becomes
                            // "27".
                            imgStar.spriteName = (i < minNum) ? ("26") : ("27");
                            imgStar.MakePixelPerfect();
                        }
                        yield return new WaitForSeconds(0.3f);
                    }
                }
                // 减少的星数是0，那么下级星数目发生变化，需要读取该等级的信息(切换模式)
                if(dataInfo.topfightlevel > dataInfo.oldLevel)
                {
                    yield return new WaitForSeconds(0.9f);
                    StartCoroutine(ShowSubNewStarInfo());                    
                }
                else
                {
                    // 不铺新的数据
                    PlayEffLevelChange();
                }
            }
        }
        else
        {
            PlayEffUpOrDown();                
        }
    }

    /// <summary>
    /// Detaches and destroys every spawned star effect, skipping entries already destroyed, then
    /// starts a fresh list. Runs whenever a new row or the score view replaces the old stars.
    /// </summary>
    void ClearStarEff()
    {
        for (int i = 0; i < EffStarList.Count; i++)
        {
            GameObject clearEff = EffStarList[i];
            if (clearEff != null)
            {
                clearEff.transform.parent = null;
                Destroy(clearEff);
            }
        }

        EffStarList = new List<GameObject>();
    }

    void PlayEffUpOrDown()
    {
        // When the level number changed, ImgUpOrDown shows "25" for a drop and "2555" for a rise,
        // and gets 1.2 s before the next step. With no change, PlayEffLevelChange is invoked
        // without delay.
        float lastNeedTime = 0.0f;

        if(dataInfo != null && ImgUpOrDown != null && dataInfo.topfightlevel != dataInfo.oldLevel)
        {
            lastNeedTime = 1.2f;
            // 播放特效
            ImgUpOrDown.spriteName = (dataInfo.topfightlevel < dataInfo.oldLevel) ? ("25") : ("2555");
            ImgUpOrDown.MakePixelPerfect();
            ImgUpOrDown.gameObject.SetActive(true);
        }
        // Invoke finds the method by its name string, so renaming PlayEffLevelChange,
        // PlayEffUpOrDown or CloseWindow breaks these delayed calls.
        Invoke("PlayEffLevelChange",lastNeedTime);
    }

    /// <summary>
    /// Last visible step: shows the new level and tips, then closes the window 2.35 s later. Some
    /// star paths call it directly and skip the up/down sprite.
    /// </summary>
    void PlayEffLevelChange()
    {
        // 选择新数据
        ShowNewDataInfo();
        // 需要定时，关闭清空所有
        Invoke("CloseWindow",2.35f);
    }

    void CloseWindow()
    {
        // GTWindowManager.CloseWindow takes the window by ref, so a local variable holding this is
        // passed.
        GTWindow window = this;
        GTWindowManager.CloseWindow(ref window);
        // 需要定时弹出通知UI
        if(model != null)
        {
            // After closing, sends the model the "OpenResultInfoUI" notification with a null
            // argument. This is skipped when Start found no model.
            model.notifyfunction("OpenResultInfoUI", null);
        }
    }
}
