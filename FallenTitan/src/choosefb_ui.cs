/*
 * Difficulty picker for an activity instance. initial() labels three tiers with unlock levels 20,
 * 40 and 60, recolours tiers above the player's level, and builds a GM_ActivityPVE_Request with
 * activity id 141 for BATTLE_TRAP and 142 otherwise. Start then preselects the highest unlocked
 * tier. The tier buttons call rotate_show, which moves the highlight and sets hardlevel. login
 * closes any pending guide and sends the request through the choosefb model. Init must run before
 * Start, because initial reads currentType when it picks the activity id and the guide.
 */
using UnityEngine;
using System.Text;
using PBMessage;
using FallenTitan;


public class choosefb_ui : MonoBehaviour
{
    /// <summary>
    /// Index of the tier whose highlight is active. It starts at 0.
    /// </summary>
    private int rotate_flag;
    /// <summary>
    /// One highlight effect object per tier, indexed like unlockLevel.
    /// </summary>
    private GameObject[] rotate_sprit;
    private Transform intoBtn;
    private int[] unlockLevel;
    private BaseModel m_model;
    
    private BATTLETYPE currentType;
    /// <summary>
    /// A single request, built in initial and changed by rotate_show. login sends it as it stands.
    /// </summary>
    private PBMessage.GM_ActivityPVE_Request msg;
    private StringBuilder builder;
    private NewGuidelines guideIndex;
    private string openStr;

    void Start ()
    {
        initial();
        if (unlockLevel == null)
        {
            rotate_show(0);
        }
        else
        {
            int tmpLevel = FTPlayerLocal.roleInfo.m_Level;
            // Scans from the highest tier down and takes the first one reached. E.g. level 45
            // skips 60, matches 40 and shows tier 1. Below level 20 nothing matches, so no
            // highlight is shown and hardlevel stays 1.
            for (int i = unlockLevel.Length - 1; i >= 0; --i)
            {
                if (tmpLevel >= unlockLevel[i])
                {
                    rotate_show(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Must be called before Start. Otherwise initial sees the enum's default value when it chooses
    /// the activity id and the guide.
    /// </summary>
    public void Init(BATTLETYPE currentType)
    {
        this.currentType = currentType;
    }

    void OnButtonClick(GameObject obj)
    {
        if (obj == null) return;

        // Dispatches on the clicked object's name. Any name other than btn_1 to btn_3 is ignored.
        switch (obj.name)
        {
           case "btn_1":
                rotate_show(0);
                break;
           case "btn_2":
                rotate_show(1);
                break;
           case "btn_3":
                rotate_show(2);
                break;
        }
    }

    void initial()
    {
        Transform UIAnchor = transform.Find("Camera/Panel");
        FTFunctionClass.ChangeLabeText(UIAnchor, "top/title", Localization.Localize("choose difficulty"));//选择难度

        intoBtn = UIAnchor.Find("login");
        FTFunctionClass.ChangeLabeText(intoBtn, "label", Localization.Localize("tower into"));//进入

        // The array length sets how many highlight slots are built below, while the three level
        // labels use fixed paths.
        unlockLevel = new int[] {20, 40, 60};
        openStr = Localization.Localize("fb open level");
        // openStr is used as a format pattern and filled with each tier's unlock level.
        FTFunctionClass.ChangeLabeText(UIAnchor, "Table/btn_1/level", string.Format(openStr, unlockLevel[0]));
        FTFunctionClass.ChangeLabeText(UIAnchor, "Table/btn_2/level", string.Format(openStr, unlockLevel[1]));
        FTFunctionClass.ChangeLabeText(UIAnchor, "Table/btn_3/level", string.Format(openStr, unlockLevel[2]));

        rotate_sprit = new GameObject[unlockLevel.Length];
        for (int e = 0; e < unlockLevel.Length; ++e)
        {
            // Button names are 1-based while e is 0-based, so e = 0 looks up "Table/btn_1".
            Utility.InitStringBuilder(ref builder, "Table/btn_", (e + 1));
            Transform btn = UIAnchor.Find(builder.ToString());
            if (btn != null)
            {
                rotate_sprit[e] = btn.Find("texiao_sprit").gameObject;
                // Only locked tiers have their backgrounds and name recoloured; unlocked tiers are
                // left as authored.
                if (FTPlayerLocal.roleInfo.m_Level < unlockLevel[e])
                {
                    FTFunctionClass.ChangeSpriteColor(btn.Find("back_1"), true);
                    FTFunctionClass.ChangeSpriteColor(btn.Find("back_2"), true);
                    FTFunctionClass.ChangeSpriteColor(btn.Find("name"), true);
                }
            }
        }

        msg = new GM_ActivityPVE_Request();
        // Trap battles use activity 141 with the trap guide; every other type gets 142 with the
        // goblin guide.
        if (currentType == BATTLETYPE.BATTLE_TRAP)
        {
            msg.activityid = 141;
            guideIndex = NewGuidelines.NG_ACTIVITYFB_TRAP;
            //陷阱界面触发
            if (Guide_Model.GetHasGuide(guideIndex))
            {
                Transform tr = UIAnchor.Find("SystemGuide");
                GuideManage.GetInterface().ShowGuide(guideIndex, tr, Vector3.zero);
            }
        }
        else
        {
            msg.activityid = 142;
            guideIndex = NewGuidelines.NG_ACTIVITYFB_GOBLIN;
            //哥布林界面触发
            if (Guide_Model.GetHasGuide(guideIndex))
            {
                Transform tr = UIAnchor.Find("SystemGuide");
                GuideManage.GetInterface().ShowGuide(guideIndex, tr, Vector3.zero);
            }
        }
        // Difficulty 1 is the default until an unlocked tier is chosen.
        msg.hardlevel = 1;
        // Kept for login, which sends the request through this model.
        m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_choosefb);
    }

    /// <summary>
    /// tier is a 0-based index, and hardlevel is sent as tier+1. A locked tier leaves the
    /// current selection and hardlevel unchanged.
    /// </summary>
    void rotate_show(int tier)
    {
        if (FTPlayerLocal.roleInfo.m_Level >= unlockLevel[tier])
        {
            // Entering is enabled again as soon as any reachable tier is picked.
            intoBtn.collider.enabled = true;
            FTFunctionClass.ChangeSpriteColor(intoBtn.Find("sprite"), false);

            // The old highlight is turned off before the new one is turned on. Moving from tier 0
            // to tier 2 hides slot 0 and shows slot 2.
            if (rotate_flag != tier)
            {
                rotate_sprit[rotate_flag].SetActive(false);
            }
            if (!rotate_sprit[tier].activeSelf)
            {
                rotate_sprit[tier].SetActive(true);
            }

            rotate_flag = tier;
            // hardlevel is 1-based, so picking tier 2 sends 3.
            msg.hardlevel = tier + 1;
        }
        else
        {
            // Uses the same text as the tier's label, e.g. tier 2 reports level 60.
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, string.Format(openStr, unlockLevel[tier]));
            return;
        }
    }

    void CloseWindow(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        // Closes the object passed in, which need not be this one.
        ZalveFen.GTWindowManager.closeWindow(go);
    }

    void login()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // If the guide is still active, clicking enter closes it and marks it finished before the
        // request goes out.
        if (Guide_Model.GetHasGuide(guideIndex))
        {
            GuideManage.GetInterface().CloseGuide(guideIndex);
            NewGuidanceManage.GetInterface().nofityFinishGuide(guideIndex);
        }
        // Sends the shared request with whatever hardlevel was set last.
        m_model.notifyfunction("Sendchoosefb", msg);
    }
}
