/*
 * Builds the name plate above a player. It shows an optional colored title, the role name colored
 * by VIP and local status, and a bracketed guild-name line. A duel-level icon is placed at the
 * left edge of the name when one applies. Colors are NGUI bracket color codes put in front of the
 * label text. init hides the plate for the local player during battle, and intoCopySceneInform
 * hides it unconditionally.
 */
using UnityEngine;
using FallenTitan;

public class PlayerTopShow : TopShow
{
    /// <summary>
    /// Optional icon set in the inspector; when unassigned, the duel-level step is skipped.
    /// </summary>
    public UISprite m_DeulLv;

    void Start()
    {
        // Restyles the Button_Trade child's sprite from the city UI atlas and resizes it to the
        // sprite's pixel size.
        Transform rPlayerDetailButton = transform.Find("Button_Trade");
        UISprite pButtonTrade = rPlayerDetailButton.GetComponent<UISprite>();
        pButtonTrade.atlas = DamageViewer.getCitySceneUiAtlas();
        pButtonTrade.spriteName = "haoyou-chakananjian";
        pButtonTrade.MakePixelPerfect();
    }


    public override void init(object dataObj)
    {
        base.init(dataObj);

        Player player = dataObj as Player;
        if(FTSceneManager.GetManager().getMainScene().isBattle() &&
            dataObj == (object)FTPlayerLocal.Instance())
        {
            transform.gameObject.SetActive(false);
            return;
        }

        string color = getNameColor(player);
        string gangColor = getGangNameColor(player);
        string gangName = player.gangName;
        int titleID = player.titleId;

        Transform titleNameTransform = transform.Find("name");
        // The name starts at the origin; it moves up 20 only when a guild line is shown beneath
        // it.
        titleNameTransform.localPosition = Vector3.zero;

        Transform rGangNameTransform = transform.Find("gangName");
        rGangNameTransform.localPosition = Vector3.zero;

        if (rGangNameTransform != null)
        {
            UILabel rGangName = rGangNameTransform.GetComponent<UILabel>();
            if (rGangNameTransform != null)
            {
                // With a guild, the two lines stack and the guild label reads, for example,
                // "[00FF00]<Name>"; without one the label is emptied.
                if (string.IsNullOrEmpty(gangName) == false)
                {
                    titleNameTransform.localPosition = new Vector3(0, 20, 0);
                    rGangName.text = gangColor + "<" + gangName + ">";
                }
                else
                {
                    titleNameTransform.localPosition = Vector3.zero;
                    rGangName.text = string.Empty;
                }
            }
        }
        else
        {
            Helper.LogError("PlayerTopShow error!show gang name failed,gang label is not exist,obj name=" + player.roleName);
        }

        UILabel titleName = titleNameTransform.GetComponent<UILabel>();

        string show = string.Empty;
        // The title appears only for a positive id whose lookup is non-empty. The final text is
        // title color + title + name color + name, e.g. id 3 for a VIP gives grade-3 color, the
        // title, then "[FFD908]" and the role name.
        if (titleID > 0)
        {
            string titleStr = getTitleName(titleID);
            if (!string.IsNullOrEmpty (titleStr))
            {
                string rColorTitle = getTitleColor(titleID);
                show = show + rColorTitle + titleStr;
            }


        }

        show = show + color + player.roleName;
        titleName.text = show;

        // Fallback font for a label authored without one; the dynamic font is attached to it as
        // well.
        if (titleName.font == null)
        {
            titleName.font = Resources.Load("font/size21", typeof(UIFont)) as UIFont;
            UIFont rFont = titleName.font;
            rFont.dynamicFont = Resources.Load("font/msyh", typeof(Font)) as Font;
        }

        if (m_DeulLv != null)
        {
            // A duel level of 0 or more shows the icon; a negative level hides it.
            if (player.deulLv >= 0)
            {
                m_DeulLv.gameObject.SetActive(true);
                UnityEngine.Vector2 vTextSize = FTFunctionClass.ComputeLabelSize(titleName.gameObject);
                // Left edge of the centered name: a name at x 0 that is 120 wide puts the icon at
                // x -60, on the name's line.
                float tx = titleName.transform.localPosition.x - vTextSize.x / 2.0f;
                Transform trans = m_DeulLv.transform;
                trans.localPosition = new Vector3(tx, titleName.transform.localPosition.y, trans.localPosition.z);
                m_DeulLv.atlas = Helper.getPublicAtlas();
                m_DeulLv.spriteName = Helper.getDeulLvSprite(player.deulLv);
            }
            else
            {
                m_DeulLv.gameObject.SetActive(false);
            }

        }
    }

    string getTitleName(int titleId)
    {
        return Advance_Local.AdvanceTitle(titleId);
    }

    /// <summary>
    /// Title ids map in pairs to grade colors: 1–2 to grade 2, 3–4 to grade 3, 5–6 to grade 4, 7 to
    /// grade 5, and any other id to grade 1.
    /// </summary>
    string getTitleColor(int titleId)
    {
        switch (titleId)
        {
            case 1:
            case 2:
                return Helper.getGradeColorStr(2);

            case 3:
            case 4:
                return Helper.getGradeColorStr(3);
            case 5:
            case 6:
                return Helper.getGradeColorStr(4);
            case 7:
                return Helper.getGradeColorStr(5);
        }

        return Helper.getGradeColorStr(1);
    }

    /// <summary>
    /// VIP is checked first, so a VIP local player gets gold rather than green.
    /// </summary>
    string getNameColor(Player player)
    {
        if (player.vip_lv > 0)
        {
            return "[FFD908]";
        }

        if (player == FTPlayerLocal.Instance())
        {
            return "[00FF00]";
        }

        return "[FFFFFF]";
    }


    /// <summary>
    /// Green for the local player, for anyone while the scene is a battle, or for players sharing
    /// the local player's non-empty guild name; white otherwise.
    /// </summary>
    string getGangNameColor(Player player)
    {
        if (player == FTPlayerLocal.Instance())
        {
            return "[00FF00]";
        }

        FTSceneMain scene = FTSceneManager.GetManager().getMainScene();

        if (scene != null)
        {
            if (scene.isBattle())
            {
                return "[00FF00]";
            }

            if (!string.IsNullOrEmpty(FTPlayerLocal.Instance().gangName) &&
                player.gangName == FTPlayerLocal.Instance().gangName)
            {
                return "[00FF00]";
            }
        }

        return "[FFFFFF]";
    }

    public void intoCopySceneInform()
    {
        transform.gameObject.SetActive(false);
    }

}
