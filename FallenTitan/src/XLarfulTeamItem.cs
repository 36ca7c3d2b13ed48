/*
 * Fills one row of a team list with the member count out of four, the team id, the first member's
 * profession head icon loaded from the pak file, and an exit or add button depending on whether
 * the team is the player's own. Clicking the button picks leaving or joining from the sprite name
 * set earlier, and a join reads the team id back from the row's label. Requests go to the FbTeam
 * model, and Start opens game.db through LocalConifg before any row data arrives.
 */
using System;
using UnityEngine;
using System.Collections;
using PBMessage;

public class XLarfulTeamItem : MonoBehaviour
{
    /// <summary>
    /// Capacity constant; the count label in ReceiveTeamInfo writes its own /4 suffix.
    /// </summary>
    public static readonly int TEAM_MEMBER_COUNT_MAX = 4;           //小队人数
    static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
    }
    private uint m_teamid;
    public uint teamid
    {
        get { return m_teamid; }
    }

    private uint m_hardlevel;
    uint hardlevel
    {
        get { return m_hardlevel; }
        set { m_hardlevel = value; }
    }

    private uint m_fbid;
    public uint fbid
    {
        get { return m_fbid; }
    }
    private BaseModel localmodel;

    void Start()
    {
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam);
        LoadDataFromDB();
    }
    void Awake()
    {
    }

    /// <summary>
    /// Opens game.db through LocalConifg, logs an error when that fails, and returns the result.
    /// </summary>
    bool LoadDataFromDB()
    {
        bool ret = LocalConifg.getInstance().open("game.db");

        if (!ret)
        {
            Helper.LogError("open database failed");
        }

        return ret;
    }

    void Update()
    {
    }

    /// <summary>
    /// Expects at least one player, since the head icon comes from the type_profession row for
    /// players[0]; a missing row or a failed read leaves the icon name empty.
    /// </summary>
    public void ReceiveTeamInfo(GM_TeamInfo showteam, bool Mine)
    {
        int headNum = 0;
        string headName = string.Empty;

        UILabel lable = transform.Find("Label").GetComponent<UILabel>();
        // Three players, for example, show 3/4.
        lable.text = showteam.players.Count.ToString() + "/4";

        UILabel id = transform.Find("Label ID").GetComponent<UILabel>();
        id.text = showteam.teamID.ToString();

        Transform iconObj = gameObject.transform.Find("GameObject contain/show");
        Transform statusBgTrans = gameObject.transform.Find("GameObject contain/statusBG");
        localItem item;
        LocalConifg.getInstance().getLocalItem("type_profession", showteam.players[0].professionid, out item);
        if (item != null)
        {
            if (item.read())
                headName = item.getByColumnName("headicon", "0").ToString();
            item.close();
        }

        // The icon loads in a coroutine, so the texture appears only after the pak read completes.
        StartCoroutine(setTexture(iconObj.gameObject, headName));//设置个人头像
        //设置icon背景颜色框
        if (statusBgTrans != null)
        {
            if (headNum > 0)
            {
                statusBgTrans.gameObject.SetActive(true);
                UISprite m_Image_BG = statusBgTrans.GetComponent<UISprite>();
                if (m_Image_BG != null)
                {
                    m_Image_BG.spriteName = "Border_" + headNum;
                }
            }
            else
            {
                statusBgTrans.gameObject.SetActive(false);
            }
        }

        // The own team gets an exit button and other teams get add; Click_Add_Cancel_Team later
        // reads this sprite name to choose the request.
        if (Mine)
        {
            Transform btnTran = gameObject.transform.Find("Image Button");
            GTUIImageButton btn = btnTran.GetComponent<GTUIImageButton>();
            btn.normalSprite = "exit";
            btn.hoverSprite = "exit";
            btn.pressedSprite = "exit";

            UISprite btn_sprite = btnTran.GetComponentInChildren<UISprite>();
            btn_sprite.spriteName = "exit";
        }
        else
        {
            Transform btnTran = gameObject.transform.Find("Image Button");
            GTUIImageButton btn = btnTran.GetComponent<GTUIImageButton>();
            btn.normalSprite = "add";
            btn.hoverSprite = "add";
            btn.pressedSprite = "add";

            UISprite btn_sprite = btnTran.GetComponentInChildren<UISprite>();
            btn_sprite.spriteName = "add";
        }
    }

    //显示个人头像
    public IEnumerator setTexture(GameObject obj, string texturename)
    {
        // Loads icon/ plus the name from the pak into a TextureHolder and applies it with the
        // Unlit/Transparent Colored shader; without a UITexture child nothing is loaded.
        UITexture m_ico = obj.GetComponentInChildren<UITexture>();
        if (m_ico != null)
        {
            PakFileManager pFileManger = PakFileManager.getInstance();
            if (pFileManger == null)
                yield return 0;
            TextureHolder holder = new TextureHolder();
            yield return StartCoroutine(pFileManger.getTextureFromPak("icon/" + texturename, holder));
            m_ico.mainTexture = holder.m_Texture;
            m_ico.shader = Shader.Find(@"Unlit/Transparent Colored");
        }
        yield return 0;
    }

    /// <summary>
    /// A leave request carries no data, while a join parses the team id from the sibling Label ID
    /// text, and Convert.ToUInt32 throws FormatException if that text is not a number.
    /// </summary>
    public void Click_Add_Cancel_Team(GameObject btn_obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        UISprite btn_sprite = btn_obj.GetComponentInChildren<UISprite>();
        if (btn_sprite.spriteName == "exit")
        {
            localmodel.notifyfunction("SendLeaveTeamRequest", null);
        }
        else
        {
            Transform lableTran = btn_obj.transform.parent.Find("Label ID");
            UILabel lab = lableTran.GetComponent<UILabel>();
            uint teamid = Convert.ToUInt32(lab.text);
            localmodel.notifyfunction("SendJoinTeamRequest", teamid);
        }
    }

    /// <summary>
    /// Only teamid and fbid can be read from outside; hardlevel is private.
    /// </summary>
    public void setUserData(uint date1, uint date2, uint date3)//设置队伍ID,hardlevel,副本ID
    {
        m_teamid = date1;
        m_hardlevel = date2;
        m_fbid = date3;
    }
}
