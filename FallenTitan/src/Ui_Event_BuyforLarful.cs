/*
 * Buy window for the Larful: shows its hp as a label and two fill bars, and sends repair,
 * invincibility and level-up purchases to the Larful model as "SendBuyLarful" codes 0, 1 and 2,
 * remembering the last code sent. When a purchase result succeeds for any code other than 0 or 1,
 * it starts a ten-tick countdown on the invincibility bar, driven by Update. Hp values come from
 * the opener through getcurhp and getmaxhp and from Larfull_battle hp-change notifications.
 */
using UnityEngine;
using PBMessage;

public class Ui_Event_BuyforLarful : MonoBehaviour
{
    int m_buytype;
    BaseModel localmodel;
    uint maxhp;
    uint curhp;
    bool now_start;
    int count;
    float m_current_time;
    float m_change_time = 1;
    public uint getmaxhp
    {
        get
        {
            return maxhp;
        }
        set
        {
            maxhp = value;
        }
    }
    public uint getcurhp
    {
        get
        {
            return curhp;
        }
        set
        {
            curhp = value;
        }
    }
    void Start()
    {
        Larfull_battle.ReigisterEnemyChange(DisplayLoverHp);
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Larful);
        // -1 means no purchase yet; ShowBuyResult treats it the same as code 2.
        m_buytype = -1;
        DisplayLoverHp(curhp, maxhp);
    }
    /// <summary>
    /// Closes the GTWindow that contains this object and does nothing if none is found.
    /// </summary>
    void closewindow()
    {
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null)
        {
            GTWindow temp_window = window;
            ZalveFen.GTWindowManager.CloseWindow(ref temp_window);
        }
    }
    void Awake()
    {
        Larfull_battle.ReigisterEnemyChange(DisplayLoverHp);
        now_start = false;
        // The countdown starts at 1, and Update stops once it reaches 11.
        count = 1;
    }
    /// <summary>
    /// Each second adds to count and redraws the bar, which gives ten updates from 9 down to 0.
    /// </summary>
    void Update()
    {
        if (now_start && count < 11)
        {
            m_current_time += Time.deltaTime;
            if (m_current_time >= m_change_time)
            {
                m_current_time = 0;
                count++;
                BackCountForLarfulBuf();
            }
        }
    }
    /// <summary>
    /// The label reads hp/maxHp, so 150/300 sets both bars to 0.5; zero hp sets the fill to 0
    /// without dividing.
    /// </summary>
    void DisplayLoverHp(uint hp, uint maxHp)
    {
        //优化过的血条
        Transform bottom = transform.Find("Camera/Anchor/Panel/fix/blood");
        Transform above = bottom.Find("Sprite 1");
        Transform center = bottom.Find("Sprite 2");

        UISprite bottomSprite = above.GetComponent<UISprite>();
        UISprite centerSprite = center.GetComponent<UISprite>();

        string infor = hp.ToString() + "/" + maxHp.ToString();
        SetInfo(infor, "fix/blood/Label");
        UpdateSprite(bottomSprite, hp == 0 ? 0 : (float)hp / (float)maxHp);
        UpdateSprite(centerSprite, hp == 0 ? 0 : (float)hp / (float)maxHp);
    }
    void BackCountForLarfulBuf()
    {
        Transform bottom = transform.Find("Camera/Anchor/Panel/invinctory/blood");
        UISprite bottomSprite = bottom.Find("Sprite 1").GetComponent<UISprite>();
        UISprite centerSprite = bottom.Find("Sprite 2").GetComponent<UISprite>();
        // Seconds left are 11 - count, so count 2 shows 9 with a fill of 9/11.
        SetInfo((11 - count).ToString() + Localization.Localize("buff 3"), "invinctory/blood/Label");
        UpdateSprite(bottomSprite, (11 - count) / 11f);
        UpdateSprite(centerSprite, (11 - count) / 11f);
    }

    #region  操作界面的label设置
    /// <summary>
    /// Writes text to a UILabel under Camera/Anchor/Panel and returns quietly when the node or
    /// label is missing.
    /// </summary>
    void SetInfo(string txt, string labelname)
    {
        Transform info = gameObject.transform.Find("Camera/Anchor/Panel/" + labelname);
        if (info == null)
        {
            return;
        }

        GameObject infoObj = info.gameObject;
        if (infoObj == null)
        {
            return;
        }

        UILabel label = infoObj.GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }
        label.text = txt;
    }
    #endregion

    /// <summary>
    /// A ratio above 1 empties the bar instead of filling it.
    /// </summary>
    private void UpdateSprite(UISprite sprite, float scale)
    {
        if (sprite == null)
        {
            return;
        }
        if (scale > 1)
        {
            sprite.fillAmount = 0;
            return;
        }
        sprite.fillAmount = scale;
    }

    void BuyForFix()
    {
        int type = 0;
        m_buytype = type;
        localmodel.notifyfunction("SendBuyLarful", type);
    }
    
    void BuyForLevelUp()
    {
        int type = 2;
        m_buytype = type;
        localmodel.notifyfunction("SendBuyLarful", type);
    }
    
    void BuyForInvictory()
    {
        int type = 1;
        m_buytype = type;
        localmodel.notifyfunction("SendBuyLarful", type);
    }

    /// <summary>
    /// A failed result shows a localized error by number; success starts the countdown only for
    /// codes other than 0 and 1.
    /// </summary>
    void ShowBuyResult(GM_ReturnLover_Buy result)
    {
        if (result.result != 0)
        {
            string tip = Localization.Localize("buyforlarful result " + result.result);
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, tip);
        }
        else
        {
            switch (m_buytype)
            {
                case 0:
                case 1:
                    break;
                default:
                    now_start = true;
                    break;
            }
        }
    }
}
