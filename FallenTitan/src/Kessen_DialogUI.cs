/*
 * Shows the result screen for a ranked duel. On Start it looks up its NGUI widgets once by fixed
 * child paths. UpdateFightInfo then reads the stored result from Kessen_Manage and fills in the
 * win or loss panel, the rank label, a row of star sprites, the win rate, the streak and a
 * counting battle timer. DataComeAndUpdata, registered by name with the Kessen model in Awake,
 * repeats that refresh. Each refresh also starts ShowSelfModel to load the local player's
 * outfitted character under modelParent. It also schedules ReturnTocity after 45 seconds, which
 * hides the panel, sends the character back to the city and closes the enclosing GTWindow.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
public class Kessen_DialogUI : MonoBehaviour
{
    private Transform roleinfo;
    private Transform center_panel;
    private Transform Close;
    private Transform Win;
    private Transform item1;
    private UILabel label1;
    private Transform icon_0;
    private Transform icon_1;
    /// <summary>
    /// timee is the seconds value the timer currently shows, and usedtime is the target it counts
    /// up to; only Start resets them to zero, so a later refresh resumes counting from the current
    /// timee.
    /// </summary>
    int timee;
    int usedtime;
    //文本
    UILabel Name_Level;             //等级
    UILabel Name_StarNum;           //星数
    UILabel Name_ResultTitle;       //结果
    UILabel Name_WinRate;           //胜率
    UILabel Name_AlwaysWin;         //常胜
    UILabel Name_BattleGain;        //获得
    UILabel Name_BattleTime;        //时间
    //文本信息
    UISprite ImgBattleResult;
    UILabel Label_RankLevel;        //等级
    UILabel Label_StarNum;
    UILabel Label_AlwaysWinNum;     //常胜数
    UILabel militer_label;
    UILabel Label_WinRate;          //胜率
    Transform templeteStar;         //星星
    List<GameObject> starList = new List<GameObject>();
    GameObject selfModel;

    Transform modelParent;          //模型父节点
    BaseModel model;

    /// <summary>
    /// Sprite names for the rank-change badge and for the empty and filled stars.
    /// </summary>
    string upLevelStr = "25";       //升级
    string downLevelStr = "2555";   //降级
    string nullStar = "24";         //空星
    string ownStar = "23";          //有星
    /// <summary>
    /// Model offsets, one per proName entry and in the same order. ShowSelfModel indexes this
    /// by the proName entry of the model's name.
    /// </summary>
    Vector3[] posArr = {new Vector3(-22, -210, -500), new Vector3(-22, -162, -500), 
        new Vector3(-22, -132, -500),new Vector3(-22, -201, -500)};     //模型位置
    string m_player_layer = "Default";
    /// <summary>
    /// getProfessionName names the spawned model with one of these strings, and the index of that
    /// name here also selects the matching posArr offset.
    /// </summary>
    string[] proName = { "warrior", "mage", "archer", "pastor" };
    void Awake()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Kessen);

        // The handler is passed as a string naming DataComeAndUpdata below, so the two must be
        // renamed together.
        model.RegisterViewObject("DataComeAndUpdata", gameObject);
    }
    void DataComeAndUpdata(PBMessage.GM_TopFightResult pdata)
    {
        // pdata is not read; the refresh rereads whatever result Kessen_Manage has stored.
        UpdateFightInfo(FTPlayerLocal.roleInfo);
    }
    void Start()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        timee = 0;
        usedtime = 0;
        // Must run before UpdateFightInfo, which dereferences the widget fields that
        // InSearch_Object fills.
        InSearch_Object();
        UpdateFightInfo(FTPlayerLocal.roleInfo);
    }
    /// <summary>
    /// Resolves each widget by a fixed path and caches it, so a node that is missing leaves its
    /// field null; it then writes localized captions into the caption labels that were found.
    /// </summary>
    void InSearch_Object()
    {
        //find center_panel
        Transform temp = transform.Find("Camera/Panel/Anchor/center_Panel");
        if (temp != null)
        {
            center_panel = temp;
        }

        temp = transform.Find("Camera/Panel/Anchor/center_Panel/ModelPerson/ModelPerson");
        if (temp != null)
        {
            modelParent = temp;
        }

        // Without center_panel the method returns before every other lookup and caption, leaving
        // all remaining widget fields null.
        if (center_panel == null)
            return;

        //Close Panel
        temp = center_panel.transform.Find("Close");
        if (temp != null)
        {
            Close = temp;
        }

        //Win Panel
        temp = center_panel.transform.Find("Win");
        if (temp != null)
        {
            Win = temp;
        }

        temp = center_panel.transform.Find("Right_info/Roleinfo");
        if (temp != null)
        {
            roleinfo = temp;
        }

        // The lookups from here on call through roleinfo, and later item1, without a check, so the
        // Right_info/Roleinfo and Win/item1 nodes must exist.
        temp = roleinfo.transform.Find("Statistics_militer/alwaysWin_num/Labe0");
        if (temp != null)
        {
            Label_AlwaysWinNum = temp.GetComponent<UILabel>();
        }

        temp = roleinfo.transform.Find("Statistics_militer/winRate/Labe0");
        if (temp != null)
        {
            Label_WinRate = temp.GetComponent<UILabel>();
        }

        temp = roleinfo.transform.Find("Statistics_militer/militer_time/Label_value");
        if (temp != null)
        {
            militer_label = temp.GetComponent<UILabel>();
        }

        temp = center_panel.transform.Find("Win/item1");
        if (temp != null)
        {
            item1 = temp;
        }

        temp = item1.transform.Find("icon");
        if (temp != null)
        {
            icon_1 = temp;
        }
        temp = item1.transform.Find("Label");
        if (temp != null)
        {
            label1 = temp.GetComponent<UILabel>();
        }

        temp = center_panel.transform.Find("Win/item0/icon");
        if (temp != null)
        {
            icon_0 = temp;
        }



        temp = roleinfo.transform.Find("Statistics_militer/RankLevel/Label_RankLevel");
        if (temp != null)
        {
            Label_RankLevel = temp.GetComponent<UILabel>();
        }
        temp = roleinfo.transform.Find("Statistics_militer/StarNuml/Label_StarNum");
        if (temp != null)
        {
            Label_StarNum = temp.GetComponent<UILabel>();
        }
        temp = roleinfo.transform.Find("battleResult");
        if(temp != null)
        {
            ImgBattleResult = temp.GetComponent<UISprite>();
        }
        temp = roleinfo.transform.Find("Statistics_militer/StarNuml/imgStar");
        if (temp != null)
        {
            templeteStar = temp;
        }
        temp = roleinfo.transform.Find("Statistics_militer/RankLevel/Label_RankLevelName");
        if (temp != null)
        {
            Name_Level = temp.GetComponent<UILabel>();
        }
        temp = roleinfo.transform.Find("Statistics_militer/StarNuml/Label_StarNumName");
        if (temp != null)
        {
            Name_StarNum = temp.GetComponent<UILabel>();
        }
        temp = roleinfo.transform.Find("Statistics_militer/Label_ResultTitle");
        if(temp != null)
        {
            Name_ResultTitle = temp.GetComponent<UILabel>();
        }
        temp = roleinfo.transform.Find("Statistics_militer/winRate/sprite");
        if (temp != null)
        {
            Name_WinRate = temp.GetComponent<UILabel>();
        }
        temp = roleinfo.transform.Find("Statistics_militer/Battle_Gain/sprite");
        if (temp != null)
        {
            Name_BattleGain = temp.GetComponent<UILabel>();
        }
        temp = roleinfo.transform.Find("Statistics_militer/alwaysWin_num/sprite");
        if (temp != null)
        {
            Name_AlwaysWin = temp.GetComponent<UILabel>();
        }
        temp = roleinfo.transform.Find("Statistics_militer/militer_time/sprite");
        if (temp != null)
        {
            Name_BattleTime = temp.GetComponent<UILabel>();
        }

        //获取多语言文本
        if(Name_Level != null)
        {
            Name_Level.text = Localization.Localize("Kessen Tip CurRankLevel");
        }
        if(Name_StarNum != null)
        {
            Name_StarNum.text = Localization.Localize("Kessen Tip CurStarNum");
        }
        if(Name_ResultTitle != null)
        {
            Name_ResultTitle.text = Localization.Localize("Kessen Tip Battle Result Title");
        }
        if(Name_WinRate != null)
        {
            Name_WinRate.text = Localization.Localize("Kessen Tip WinRate");
        }
        if(Name_BattleGain != null)
        {
            Name_BattleGain.text = Localization.Localize("Kessen Tip BattleGetted");
        }
        if(Name_AlwaysWin != null)
        {
            Name_AlwaysWin.text = Localization.Localize("Kessen Tip alwaysWin Num");
        }
        if(Name_BattleTime != null)
        {
            Name_BattleTime.text = Localization.Localize("Kessen Tip BattleTime");
        }
    }
    /// <summary>
    /// button call
    /// </summary>
    void ReturnTocity()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        GameObject panel = transform.Find("Camera/Panel").gameObject;
        if (panel != null)
            panel.gameObject.SetActive(false);
        TopFightManage.GetInterface().is_Topright_Fb = false;

        FTCharacterManager.GetManager().ReturnCity(false);

        GTWindow parentWindow = NGUITools.FindInParents<GTWindow>(gameObject);
        if (parentWindow != null)
        {
            GTWindowManager.CloseWindow(ref parentWindow);
        }
    }
    /// <summary>
    /// 解析数据
    /// </summary>
    /// <param name="info"></param>
    void UpdateFightInfo(Role_BaseInfo info)
    {
        // SeverRoleInfo clears the store before adding the local role's entry, so this loop
        // normally handles a single result.
        Dictionary<int, RightInfo> list = Kessen_Manage.GetInstance().GetAllRoleInfo();
        foreach (KeyValuePair<int, RightInfo> item in list)
        {
            // m_result is true for a win. The Win panel then shows reward icons from the two
            // object ids, and item1 stays visible only on a first win.
            if (item.Value.m_result)
            {
                //item 对象激活
                if (!item.Value.m_isfirstwin)
                {
                    item1.gameObject.SetActive(false);
                }
                else
                {
                    if (item.Value.m_object2id <= 0)
                    {
                        // On a first win with no second reward id, the item1 label shows "00"
                        // instead of a count.
                        label1.text = "00";
                    }
                }
                FTFunctionClass.ChangeTexture(icon_0, item.Value.m_object1id);
                FTFunctionClass.ChangeTexture(icon_1, item.Value.m_object2id);
                Win.gameObject.SetActive(true);
                Close.gameObject.SetActive(false);
            }
            else
            {
                Close.gameObject.SetActive(true);
                Win.gameObject.SetActive(false);
            }
            


            //是否提升级
            bool isup = item.Value.topfightlevel < item.Value.oldLevel ? true : false;
            bool isDown = item.Value.topfightlevel > item.Value.oldLevel ? true : false;
            if(Name_StarNum != null)
            {
                Name_StarNum.text = item.Value.topfightlevel == 0 ? Localization.Localize("Kessen Tip CurStarNum For topLevel") : Localization.Localize("Kessen Tip CurStarNum");
            }
            //是否显示升级提示
            if (isup || isDown)
            {
                ImgBattleResult.spriteName = isup == true ? upLevelStr : downLevelStr;
                ImgBattleResult.gameObject.SetActive(true);
            }
            else
            {
                ImgBattleResult.gameObject.SetActive(false);
            }
            // At the top rank the stars are shown as a plain number beside the top rank title, and
            // no star row is built.
            if (item.Value.topfightlevel == 0)
            {
                Label_StarNum.text = item.Value.topfightstar.ToString();
                Label_RankLevel.text = Localization.Localize("Kessen Tip TopRank");
                Label_StarNum.gameObject.SetActive(true);

            }
            else
            {
                Label_StarNum.gameObject.SetActive(false);
                // Levels form groups of five counting down from 5 to 1. For example, level 7 gives
                // qLevel (7+4)/5 = 2 and levelCount 5 - (6 % 5) = 4, so the label reads the
                // "DuelWar Rank4" text followed by " 4". Level 1 gives "DuelWar Rank5" and 5, and
                // level 5 gives "DuelWar Rank5" and 1.
                int qLevel = (int)((item.Value.topfightlevel + 4) / 5);
                int levelCount = 5 - (int)((item.Value.topfightlevel - 1) % 5);
                Label_RankLevel.text = Localization.Localize("DuelWar Rank" + (6 - qLevel)) + " " + levelCount;          

                //创建星星
                Vector3 size = templeteStar.localScale;
                float templeteSizeX = size.x;
                float templetePosX = templeteStar.localPosition.x;
                // Stars from an earlier refresh are destroyed first so repeated updates do not
                // stack rows.
                foreach (GameObject old in starList)
                {
                    if (old != null)
                        Destroy(old);
                }
                starList.Clear();
                // One clone is made per possible star, beside the template. Indices below
                // topfightstar get the filled sprite and the rest the empty one, so 2 of 3 stars
                // gives filled, filled, empty.
                for (int i = 0; i < item.Value.topfightstarmax; i++)
                {
                    GameObject o_star = UnityEngine.Object.Instantiate(templeteStar.gameObject) as GameObject;
                    starList.Add(o_star);
                    o_star.transform.parent = templeteStar.parent;
                    UISprite spStar = o_star.GetComponent<UISprite>();
                    if (spStar != null)
                    {
                        spStar.spriteName = (i >= item.Value.topfightstar) ? nullStar : ownStar;
                        spStar.MakePixelPerfect();
                    }
                    o_star.SetActive(true);
                    // Stars are spaced by the template's x scale plus 2; with scale 20 at x 100
                    // they sit at 100, 122 and 144.
                    o_star.transform.localPosition = new Vector3(templetePosX + (i * (templeteSizeX + 2)), templeteStar.localPosition.y, templeteStar.localPosition.z);
                }
            }

            //计算胜率
            Label_WinRate.text = item.Value.m_winrate + "%";
            // The localized color name is wrapped in NGUI's [color]...[-] markup below. When
            // isactive is set, the extra localized text is appended to the streak count.
            string color = item.Value.isactive == true ? Localization.Localize("color Green") : Localization.Localize("color white");
            //计算常胜
            Label_AlwaysWinNum.text = "[" + color + "]" + item.Value.m_combotime + (item.Value.isactive == true ? Localization.Localize("Kessen Tip ExpGainActive") : string.Empty) + "[-]";

            //战斗用时
            usedtime = item.Value.m_beattletime;
            militer_label.gameObject.SetActive(true);
            // Cancelling first keeps a repeated refresh from running two timers at once. Each
            // 0.015 s tick adds one displayed second, so the clock runs up quickly to the battle
            // time.
            CancelInvoke("StartTimeAdd");
            InvokeRepeating("StartTimeAdd", 0.015f, 0.015f);
        }
        // Only the first four fashion slots are passed, so the array must hold at least four
        // entries.
        int[] _fashion = FTPlayerLocal.Instance().fashion;
        List<int> tempfashion = new List<int>();
        tempfashion.Add(_fashion[0]);
        tempfashion.Add(_fashion[1]);
        tempfashion.Add(_fashion[2]);
        tempfashion.Add(_fashion[3]);
        StartCoroutine(ShowSelfModel(FTPlayerLocal.Instance().profession, tempfashion));

        Invoke("ReturnTocity", 45);
    }
    /// <summary>
    /// Adds one to timee per tick until it reaches usedtime, then cancels its own repeat. Each tick
    /// formats timee as zero-padded minutes and seconds, so 75 becomes "01:15" and 605 becomes
    /// "10:05". Minutes are padded but not capped, so 6000 shows "100:00".
    /// </summary>
    void StartTimeAdd()
    {
        if (timee < usedtime)
        {
            timee++;
        }
        else
        {
            CancelInvoke("StartTimeAdd");
        }
        int min = timee / 60;
        int sec = timee % 60;

        if (min < 10)
        {
            militer_label.text = "0" + min;
        }
        else
        {
            militer_label.text = min.ToString();
        }

        if (sec < 10)
        {
            militer_label.text += ":0" + sec.ToString();
        }
        else
        {
            militer_label.text += ":" + sec.ToString();
        }
    }
    /// <summary>
    /// 数据类型,结果,父类，标签
    /// </summary>
    /// <param name="num"></param>
    /// <param name="obj"></param>
    /// <param name="tupleLabel"></param>
    /// <returns></returns>
    IEnumerator ChangeNumberLabel(int num, GameObject obj, UILabel[] tupleLabel)
    {
        //如果父类不为空
        if (obj != null)
        {
            //获取数字游戏组件
            tupleLabel = obj.transform.GetComponentsInChildren<UILabel>();
            if (tupleLabel != null)
            {
                string str = num.ToString();

                yield return new WaitForSeconds(0.1f);
                for (int i = str.Length; i > 0; i--)
                {
                    yield return new WaitForSeconds(0.02f);
                    tupleLabel[i - 1].text = str.Substring(i - 1, 1);
                    tupleLabel[i - 1].enabled = true;

                    //添加激活的动画效果

                    tupleLabel[i - 1].transform.localPosition += new Vector3(0, 8, 0);
                    yield return new WaitForSeconds(0.1f);
                    tupleLabel[i - 1].transform.localPosition += new Vector3(0, -8, 0);
                    yield return new WaitForSeconds(0.1f);
                }
            }
        }
    }

    /// <summary>
    /// Clones obj once per digit, naming the clones with obj's name plus "_1", "_2" and so on. Each
    /// clone is shifted 10 units further right per index and given the same 8-unit bounce. For 42,
    /// clone "_1" shows "4" and clone "_2" shows "2" 10 units to its right, while obj itself stays
    /// as the unchanged template.
    /// </summary>
    IEnumerator ChangeTotaldamageLabel(int num, GameObject obj)
    {
        if (obj != null)
        {
            //获取目标文本对象,不会被删除的
            Transform numLablObj = obj.transform;

            UILabel numLabel = null;

            if (numLablObj != null)
            {
                string str = num.ToString();

                //创造新的子物体
                yield return new WaitForSeconds(0.1f);
                for (int i = 0; i < str.Length; i++)
                {
                    Transform newObj = MathOperation.Clone(numLablObj, string.Concat(numLablObj.name, "_" + (i + 1))).transform;
                    yield return new WaitForSeconds(0.02f);
                    newObj.gameObject.SetActive(true);
                    numLabel = newObj.GetComponent<UILabel>();
                    if (numLabel != null)
                    {
                        //获取数字字符串
                        numLabel.text = str.Substring(i, 1);
                        numLabel.enabled = true;
                        numLabel.transform.localPosition += new Vector3(i * 10, 8, 0);
                        yield return new WaitForSeconds(0.1f);
                        numLabel.transform.localPosition += new Vector3(0, -8, 0);
                        yield return new WaitForSeconds(0.1f);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 更改精灵UI 从0.02f开始
    /// </summary>
    /// <param name="sprite">操作的精灵UI</param>
    /// <param name="exp">当前的数值</param>
    /// <param name="expUp">升级的数值</param>
    void UpdateSprite(UISprite sprite, long exp, long expUp)
    {
        //如果父类为空就返回
        if (sprite == null)
            return;

        // The fill is the ratio exp/expUp, so 30 of 120 gives 0.25. A ratio above 1, including a
        // positive exp over an expUp of 0 (infinity), is clamped to full. Exactly 0 shows a 0.02
        // sliver instead of an empty bar.
        float per = (float)exp / expUp;

        if (per > 1)
        {
            sprite.fillAmount = 1.0f;
            return;
        }
        if (per == 0)
        {
            sprite.fillAmount = 0.02f;
            return;
        }
        sprite.fillAmount = per;
    }

    /// <summary>
    /// Plays the close sound and closes the enclosing GTWindow; unlike ReturnTocity it neither
    /// hides the panel nor returns to the city.
    /// </summary>
    void CloseWindow(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindow parentWindow = NGUITools.FindInParents<GTWindow>(gameObject);
        if (parentWindow != null)
        {
            GTWindowManager.CloseWindow(ref parentWindow);
        }
    }
    /// <summary>
    /// 显示人物模型
    /// </summary>
    /// <param name="profession"></param>
    /// <param name="tempfashion"></param>
    /// <returns></returns>
    public IEnumerator ShowSelfModel(Profession profession,List<int> tempfashion)
    {
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        // The body load runs on FTSceneManager's coroutine runner, and this coroutine resumes only
        // after it finishes and holder carries the loaded object.
        yield return FTSceneManager.GetManager().StartCoroutine(CharacterFashion.getFashionBody(holder, tempfashion, 0, profession));
        GameObject m_Player_fbx = holder.obj;
        // Only one model is kept: any earlier one is destroyed before the new one takes its place.
        if (selfModel != null)
            Destroy(selfModel);
        selfModel = m_Player_fbx;
        m_Player_fbx.transform.parent = modelParent;
        // The next positioning step looks this name up in proName to choose the posArr offset, so
        // it must be one of proName's entries.
        m_Player_fbx.gameObject.name = getProfessionName((int)profession);
        m_Player_fbx.transform.localPosition = Vector3.zero;
        m_Player_fbx.transform.localEulerAngles = Vector3.zero;
        m_Player_fbx.transform.localScale = Vector3.one;
        //position
        modelParent.transform.localPosition = posArr[Array.IndexOf(proName, m_Player_fbx.gameObject.name)];
        modelParent.transform.localEulerAngles = new Vector3(0, 180, 0);
        modelParent.transform.localScale = new Vector3(215, 215, 215);
        m_Player_fbx.layer = LayerMask.NameToLayer(m_player_layer);
        m_Player_fbx.AddComponent<FTAddAnimationEnent>();
        Renderer[] renders = m_Player_fbx.GetComponentsInChildren<Renderer>();
        foreach (Renderer r in renders)
        {
            // Each renderer gets a new Unlit/Texture material carrying its original main texture,
            // so the model draws without scene lighting.
            Material material = new Material(Shader.Find("Unlit/Texture"));
            material.mainTexture = r.material.mainTexture;
            r.material = material;
        }
    }
    /// <summary>
    /// Maps profession ids to proName: 0, 4 and 5 give "warrior"; 1, 6 and 7 give "mage"; 2, 8 and
    /// 9 give "archer"; 3, 10 and 11 give "pastor". In general, base id n and ids 4+2n and 5+2n
    /// share an entry, and any other value returns an empty string.
    /// </summary>
    public string getProfessionName(int profession)
    {
        int pProfession = (int)((profession));
        string strPro = string.Empty;
        //profession
        switch (pProfession)
        {
            case 0:
            case 4:
            case 5:
                strPro = proName[0];
                break;
            case 1:
            case 6:
            case 7:
                strPro = proName[1];
                break;
            case 2:
            case 8:
            case 9:
                strPro = proName[2];
                break;
            case 3:
            case 10:
            case 11:
                strPro = proName[3];
                break;

        }
        return strPro;
    }
}
