/*
 * Fills a character property panel for the local player and draws its fight value as digit
 * sprites. When Unity calls Start, the component stores itself as the static instance that
 * getinstance returns, then calls ShowProperty. ShowProperty reads the role info, the VIP level,
 * the experience table and the attribute config rows. It builds parallel newline-separated columns
 * of captions and values, writes them into the labels under Panel, and stacks the sections down
 * the panel using measured label heights. CloseWindow plays a sound and closes the enclosing
 * GTWindow; OpenSoulUI opens the smithy soul window before calling it.
 */
using System;
using System.Xml.Serialization;
using FallenTitan;
using UnityEngine;

public class ShowPropertyDetail : MonoBehaviour
{
    /// <summary>
    /// Set by Start and never cleared here, so the most recently started instance wins.
    /// </summary>
    private static ShowPropertyDetail m_instance;
    public ShowPropertyDetail()
    {
    }
    /// <summary>
    /// Returns the stored instance, or null if no instance has run Start yet; both branches amount
    /// to returning m_instance.
    /// </summary>
    public static ShowPropertyDetail getinstance()
    {
        if (m_instance != null)
            return m_instance;
        return null;
    }

    void Start()
    {
        // Assigned before the panel is filled, so getinstance returns this component from Start
        // onward.
        m_instance = this;
        ShowProperty();

    }
    public void ShowProperty()
    {
        // The lookups below dereference each Find result without checking it, so this hierarchy
        // and its child nodes must exist under this object.
        Transform Property = gameObject.transform.Find("Camera/Anchor/Panel property");
        Role_BaseInfo info = FTPlayerLocal.roleInfo;

        // The path ends with a slash because DrawNumber appends a digit index to it to reach each
        // digit node.
        DrawNumber("Camera/Anchor/Panel property/fight_val/", info.m_fightvalue.ToString());

        Transform tranProperty = Property.transform.Find("Panel");
        Transform tranCharactor = tranProperty.transform.Find("first");
        UILabel name = tranCharactor.transform.Find("name").GetComponent<UILabel>();
        name.text = FTPlayerLocal.roleInfo.m_Name;
        UILabel level = tranCharactor.transform.Find("level").GetComponent<UILabel>();
        level.text = FTPlayerLocal.roleInfo.m_Level.ToString();
        UILabel profession = tranCharactor.transform.Find("profession").GetComponent<UILabel>();
        // The localization key is built from the profession value, e.g. profession 2 gives
        // "professional 2".
        profession.text = Localization.Localize("professional " + FTPlayerLocal.roleInfo.m_profession);
        UILabel vip = tranCharactor.transform.Find("vip").GetComponent<UILabel>();

      
        PlayerVip _vip = PlayerVipMessage.getInterface().getVip();
        vip.text = _vip.m_viplv.ToString();

        // showText holds values and textDesc holds captions; they are shown side by side, so every
        // appended line must go to both to keep the rows aligned.
        string showText = string.Empty;
        string textDesc = string.Empty;


        LocalExpInfo expInfo = LocalExpInfo.getinstance();
        playerlocalexp _spexpreward, _spexpreward0;
        // dif_experience is the experience needed for the next level, and up_experience is the
        // progress made within the current level.
        long dif_experience = 0;
        long up_experience = 0;


        // If the current level has no row in the table, both values stay 0 and the panel shows 0
        // for each.
        if (expInfo.m_exp.ContainsKey((uint)FTPlayerLocal.roleInfo.m_Level))
        {
            if (expInfo.m_exp.TryGetValue((uint)FTPlayerLocal.roleInfo.m_Level, out _spexpreward))
            {
                dif_experience = _spexpreward.nex_value;
            }

            // Above level 1, progress is total experience minus the previous level's total_exp;
            // e.g. level 5 with m_exp 1200 and a level-4 total_exp of 1000 gives 200.
            if (FTPlayerLocal.roleInfo.m_Level > 1)
            {
                if (expInfo.m_exp.ContainsKey((uint)(FTPlayerLocal.roleInfo.m_Level - 1)) && expInfo.m_exp.TryGetValue((uint)(FTPlayerLocal.roleInfo.m_Level - 1), out _spexpreward0))
                {
                    up_experience = info.m_exp - _spexpreward0.total_exp;
                }
            }
            else {
                // At level 1 all experience gained so far counts as progress.
                up_experience = FTPlayerLocal.roleInfo.m_exp;
            }
        }


        showText = up_experience.ToString() + "\n" + dif_experience.ToString() + "\n";
        // These two captions line up with the progress and next-level values in showText.
        textDesc = Localization.Localize("experience 0") + "\n" + Localization.Localize("experience 1") +"\n";

        // Each pair collects one section: Fight for propertytype 1, Advance for 2 and Attack for
        // 3; type 0 rows go into showText and textDesc.
        string FightLabel = string.Empty;
        string FightLabelDesc = string.Empty;
        string AdvanceLabel = string.Empty;
        string AdvanceLabelDesc = string.Empty;
        string AttackLabel = string.Empty;
        string AttackLabelDesc = string.Empty;
        localItem item;

        for (int i = 1; i < Convert.ToInt32(FightAttribute.enMaxAttribute); i++)
        {
            // Loops over each fight attribute id from 1 up to, but not including, enMaxAttribute.
            // Ids with no config row or an unreadable row are skipped.
            LocalConifg.getInstance().getLocalItem("type_attributehide", (uint)i, out item);
            if (item != null)
            {
                if (item.read())
                {
                    int propertytype = item.getByColumnName("propertytype", 0);
                    int openlevel = item.getByColumnName("openlevel", 0);
                    // Type 0 rows are appended to the basic column after the two experience lines.
                    if (propertytype == 0)//基础属性
                    {
                        if (i == 6 || i == 2 || i == 2)
                        {
                            continue;
                        }
                        // An attribute is listed once the player's level reaches its unlock level
                        // (an attribute opening at level 10 appears from level 10).
                        if (openlevel <= FTPlayerLocal.roleInfo.m_Level)
                        {
                            if (showText == string.Empty)
                            {
                                showText = FTPlayerLocal.roleInfo.GetLocalFightData((FightAttribute)i) + "\n";
                                textDesc = Localization.Localize("enFightAttribute " + i.ToString()) + "\n";
                            }
                            else
                            {
                                // Values and captions are prefixed with the NGUI colour tag
                                // [FFFFFF].
                                showText += "[FFFFFF]" + FTPlayerLocal.roleInfo.GetLocalFightData((FightAttribute)i) + "\n";
                                textDesc += "[FFFFFF]" + Localization.Localize("enFightAttribute " + i.ToString()) + "\n";
                            }

                            // Ids from StrengthAttri through SpritAttri inclusive may get an extra
                            // derived line under their value.
                            if (i < Convert.ToInt32(StableGoodsId.SpritAttri) + 1 && i > Convert.ToInt32(StableGoodsId.StrengthAttri) - 1)
                            {
                                // The continue only skips the derived line, because the
                                // attribute's own value and caption were already appended above.
                                if (FTPlayerLocal.Instance().profession == Profession.P_MAGE )
                                {
                                    if ( i == 3)
                                        continue;
                                }else if(i == 4)
                                    continue;

                                // The derived caption uses the id plus 100 as its key (id 3 gives
                                // "enFightAttribute 103"). Its opening parenthesis sits in the
                                // caption column, and the closing one is added to the value
                                // column.
                                textDesc += "[00E4FF](" + Localization.Localize("enFightAttribute " + (i + 100).ToString()) + "\n";

                                // The derived value is the attribute times 5 for IntellAttri and
                                // StrengthAttri and times 40 for the others; e.g. a value of 12
                                // gives 60 or 480.
                                if (i == Convert.ToInt32(StableGoodsId.IntellAttri) ||
                                    i == Convert.ToInt32(StableGoodsId.StrengthAttri))
                                    showText += "[00E4FF]" + (FTPlayerLocal.roleInfo.GetLocalFightData((FightAttribute)i) * 5) + ")\n";
                                else
                                    showText += "[00E4FF]" + (FTPlayerLocal.roleInfo.GetLocalFightData((FightAttribute)i) * 40) + ")\n";
                            }

                        }

                    }
                    else if (propertytype == 1)
                    {
                        // Which ids are excluded depends on whether the local player is a mage.
                        if (FTPlayerLocal.Instance().profession == Profession.P_MAGE)
                        {
                            if (i == 7 || i == 12 )
                                continue;
                        }
                        else if (i == 8 || i == 13)
                            continue;
                        if (openlevel <= FTPlayerLocal.roleInfo.m_Level)
                        {
                            if (FightLabel == string.Empty)
                            {
                                // Ids from PhyicalCriAttri through DodgeAttri also show a
                                // percentage from CalculateRate, formatted as value(rate%).
                                if (i < Convert.ToInt32(StableGoodsId.DodgeAttri) + 1 &&
                                    i > Convert.ToInt32(StableGoodsId.PhyicalCriAttri) - 1)
                                    FightLabel = FTPlayerLocal.roleInfo.GetLocalFightData((FightAttribute)i) + "(" + FTFunctionClass.CalculateRate(i) + "%)\n";
                                else
                                    FightLabel = FTPlayerLocal.roleInfo.GetLocalFightData((FightAttribute)i) + "\n";
                                FightLabelDesc = Localization.Localize("enFightAttribute " + i.ToString()) + "\n";
                            }
                            else
                            {
                                if (i < Convert.ToInt32(StableGoodsId.DodgeAttri) + 1 &&
                                    i > Convert.ToInt32(StableGoodsId.PhyicalCriAttri) - 1)
                                    FightLabel += FTPlayerLocal.roleInfo.GetLocalFightData((FightAttribute)i) + "(" + FTFunctionClass.CalculateRate(i) + "%)\n";
                                else
                                    FightLabel += FTPlayerLocal.roleInfo.GetLocalFightData((FightAttribute)i) + "\n";

                                FightLabelDesc += Localization.Localize("enFightAttribute " + i.ToString()) + "\n";
                            }
                        }
                    }
                    else if (propertytype == 2)
                    {
                        if (i == 23)
                            continue;
                        // Unlike the other groups, this one appends directly, since += on an empty
                        // string gives the same result as assigning.
                        if (openlevel <= FTPlayerLocal.roleInfo.m_Level)
                        {
                            // Ids from PhyicalCriAttri - 2 up to, but not including, HarmFreeAttri
                            // get the percentage suffix.
                            if (i < Convert.ToInt32(StableGoodsId.HarmFreeAttri) &&
                                i > Convert.ToInt32(StableGoodsId.PhyicalCriAttri) - 3)
                                AdvanceLabel += FTPlayerLocal.roleInfo.GetLocalFightData((FightAttribute)i) + "(" + FTFunctionClass.CalculateRate(i) + "%)\n";
                            else
                                AdvanceLabel += FTPlayerLocal.roleInfo.GetLocalFightData((FightAttribute)i) + "\n";

                            AdvanceLabelDesc += Localization.Localize("enFightAttribute " + i.ToString()) + "\n";
                        }
                    }
                    else if (propertytype == 3)
                    {
                        if (openlevel <= FTPlayerLocal.roleInfo.m_Level)
                        {
                            if (AttackLabel == string.Empty)
                            {
                                AttackLabel = FTPlayerLocal.roleInfo.GetLocalFightData((FightAttribute)i) + "\n";
                                AttackLabelDesc = Localization.Localize("enFightAttribute " + i.ToString()) + "\n";
                            }
                            else
                            {
                                AttackLabel += FTPlayerLocal.roleInfo.GetLocalFightData((FightAttribute)i) + "\n";
                                AttackLabelDesc += Localization.Localize("enFightAttribute " + i.ToString()) + "\n";
                            }
                        }
                    }
                }
            }
        }

        // Each section node is optional and is skipped when it is absent.
        Transform Second = tranProperty.transform.Find("second");

        Transform Third = tranProperty.transform.Find("third");
        Transform Four = tranProperty.transform.Find("four");
        Transform Five = tranProperty.transform.Find("five");

        // y tracks where the next section starts, moving down the panel; stepsize is the gap
        // between sections.
        float y = 0.0f;
        float stepsize = 30.0f;

        if (Second != null)
        {
            Transform tranTitle = Second.transform.Find("Label");

            UILabel LabelDesc = tranTitle.GetComponent<UILabel>();
            LabelDesc.text = textDesc;

            Transform tranFight = Second.transform.Find("Label property");
            UILabel FightVal = tranFight.GetComponent<UILabel>();
            FightVal.text = showText;

            // The next section starts below this caption block; e.g. a title at y 100 with a label
            // height of 150 gives y = 100 - 150 - 30 = -80.
            y = tranTitle.transform.localPosition.y - FTFunctionClass.ComputeLabelSize(tranTitle).y - stepsize;

        }
        if (Third != null)
        {
            Transform tranAttack = Third.transform.Find("Label");

            // The caption goes at x -432, the values at -80 and the title at 0, all on the same
            // row y. This section receives the propertytype 1 strings.
            tranAttack.transform.localPosition = new Vector3(-432, y, -2);
            UILabel AttackDesc = tranAttack.GetComponent<UILabel>();
            AttackDesc.text = FightLabelDesc;

            Transform tranAttackProp = Third.transform.Find("Label property");

            tranAttackProp.transform.localPosition = new Vector3(-80, y, -2);
            UILabel AttackProp = tranAttackProp.GetComponent<UILabel>();
            AttackProp.text = FightLabel;

            Transform tranAttcTitle = Third.transform.Find("title");
            tranAttcTitle.transform.localPosition = new Vector3(0, y, -2);

            // Moves y below this section by the height its caption label renders at.
            y = y - FTFunctionClass.ComputeLabelSize(tranAttack).y - stepsize;
        }

        if (Four != null)
        {
            Transform tranDef = Four.transform.Find("Label");
            // This section shows the propertytype 2 strings, laid out in the same way.
            tranDef.transform.localPosition = new Vector3(-432, y, -2);
            UILabel DefenceDesc = tranDef.GetComponent<UILabel>();
            DefenceDesc.text = AdvanceLabelDesc;

            Transform tranDefProp = Four.transform.Find("Label property");
            tranDefProp.transform.localPosition = new Vector3(-80, y, -2);
            UILabel DefenceProp = tranDefProp.GetComponent<UILabel>();
            DefenceProp.text = AdvanceLabel;

            Transform DefcTitle = Four.transform.Find("title");
            DefcTitle.transform.localPosition = new Vector3(0, y, -2);

            y = y - FTFunctionClass.ComputeLabelSize(tranDef).y - stepsize;
        }
        if (Five != null)
        {
            // The fifth section is hidden whenever it exists.
            Five.gameObject.SetActive(false);
        }
    }

    private void RequestForDetails()
    {
        // Opens the grow-up window on the GrandsonWindow layer of the current scene.
        GTScene Scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        ZalveFen.GTWindowManager.OpenWindow(Scene, "ui/scene_GrowUp/growUpUI", GTWindow.WindowLayer.GrandsonWindow, typeof(GrowUpUIWindow));
    }


    public void DrawNumber(string g_labelPath_1, string num)
    {
        // The sprite names are indexed by digit value, so digit 7 selects "seven".
        string[] spri_num = new string[]{
            "zero",
            "one",
            "two",
            "three",
            "four",
            "five",
            "six",
            "seven",
            "eight",
            "nine"
        };
        // Nodes 0 to 7 are hidden first so that digits left from a longer earlier number don't
        // stay visible; e.g. drawing "87" after "12345" leaves nodes 3 to 5 hidden.
        for (int m_iid = 0; m_iid < 8; m_iid++)
        {
            string xs = g_labelPath_1 + (m_iid).ToString();
            if (this.transform.Find(xs) != null)
            {
                GameObject obj = this.transform.Find(xs).gameObject;
                obj.SetActive(false);
            }
        }
        // Digit i goes to node i + 1, because the nodes are numbered from 1. For "907", nodes 1, 2
        // and 3 show nine, zero and seven; digits with no matching node are skipped.
        for (int i = 0; i < num.Length; i++)
        {
            string xs = g_labelPath_1 + (i + 1).ToString();
            if (this.transform.Find(xs) != null)
            {
                GameObject obj = this.transform.Find(xs).gameObject;
                obj.SetActive(true);
                UISprite num_num = this.transform.Find(xs).GetComponent<UISprite>();
                char[] po = num.ToCharArray();
                // A character that is not a digit, such as a minus sign, makes int.Parse throw a
                // FormatException.
                int pi = int.Parse(po[i].ToString());
                num_num.spriteName = spri_num[pi];
                // MakePixelPerfect resizes the sprite to its native size, since digit sprites may
                // differ in width.
                num_num.MakePixelPerfect();
            }
        }
    }

    public void CloseWindow()
    {
        string audioName = "uieffect/OpenWindow.mp3";
        // The sound plays as a coroutine on this component.
        StartCoroutine(AudioManager.singleton().playEff(audioName));
        // Searches up from this object for the owning window; if none is found, only the sound
        // plays.
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null)
        {
            ZalveFen.GTWindowManager.CloseWindow(ref window);
        }
    }

    public void OpenSoulUI()
    {
        // The model registered under Model_Smithy must be a Smithy_Model, because the as cast
        // gives null otherwise and the next call would fail.
        Smithy_Model model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy) as Smithy_Model;
        model.OpenSoulWindow();
        // This panel is closed only after the soul window has been asked to open.
        CloseWindow();
    }
}
