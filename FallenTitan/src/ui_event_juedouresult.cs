/*
 * Fills a duel result screen. On Start it sets localized static labels, fetches the result from
 * the duel model and, if there is one, clones a template row per entry into a ranked list. The
 * first three rows show a rank sprite instead of a number, and the local player's row sets the
 * elapsed-time tip and hides its add-friend button. Each row is named after its role ID, which the
 * add-friend handler parses back from the clicked button's parent to send the request through the
 * friend model.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;

public class ui_event_juedouresult : MonoBehaviour {
    GM_QunpiResult m_result;
    Juedou_model m_model;

    /// <summary>
    /// Maps rank indices 0 to 2 to sprite names for the top three rows; it is filled in
    /// InitChinese.
    /// </summary>
    Dictionary<int, string> topthree;
    // Use this for initialization
    void Start()
    {
        // Must come before ShowFightResult, which reads topthree through GetTopThreePicname.
        InitChinese();

        // If the model is null, the list stays empty, though the static labels are already set.
        m_model = (Juedou_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_JueDou);
        if (m_model != null)
        {
            m_result = m_model.GetResult();
            this.ShowFightResult();
        }

    }

    /*simple init method*/
    void InitChinese()
    {
        topthree = new Dictionary<int,string>();
        topthree.Add(0, "label_GH_9");
        topthree.Add(1, "label_GH_10");
        topthree.Add(2, "label_GH_11");


        Helper.ChangeLabeText(transform, "BgPanel/MainTips/Tip1", Localization.Localize("juedou_words 0"));
        Helper.ChangeLabeText(transform, "BgPanel/MainTips/Tip2", Localization.Localize("juedou_words 1"));
        Helper.ChangeLabeText(transform, "BgPanel/Titles/Label0", Localization.Localize("juedou title0"));
        Helper.ChangeLabeText(transform, "BgPanel/Titles/Label1", Localization.Localize("juedou title1"));
        Helper.ChangeLabeText(transform, "BgPanel/Titles/Label2", Localization.Localize("juedou title2"));
        Helper.ChangeLabeText(transform, "BgPanel/Titles/Label3", Localization.Localize("juedou title3"));
        Helper.ChangeLabeText(transform, "BgPanel/Titles/Label4", Localization.Localize("juedou title4"));
        Helper.ChangeLabeText(transform, "BgPanel/Btn_return/Label", Localization.Localize("juedou leave battle"));
    }

    void Btn_ReturnCityOnClicked()
    {
        FallenTitan.FTCharacterManager.GetManager().ReturnCity(false);
        ZalveFen.GTWindowManager.closeWindow(gameObject);
    }

   
    /// <summary>
    /// The button's parent is a cloned row named after a role ID, so if that name is not an
    /// integer, nothing happens.
    /// </summary>
    void Btn_addfriend(GameObject obj)
    {
        int result = 0;
        if (int.TryParse(obj.transform.parent.name, out result))
        {
            BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
            if (model != null)
            {
                model.notifyfunction("RequestAddFriend", result);

                // Disabling the collider stops further clicks, so the request goes out once per
                // row.
                BoxCollider box = obj.GetComponent<BoxCollider>();
                if (box != null)
                {
                    box.enabled = false;
                }

                FallenTitan.FTFunctionClass.ChangeSpriteColor(obj.transform, "Background", true);
            }
        }
    }

    string GetTopThreePicname(int place)
    {
        // On a miss, TryGetValue sets result to null, so this default only survives when topthree
        // is null; places 0 to 2 always hit.
        string result = "label_GH_9";
        if (topthree != null)
        {
            topthree.TryGetValue(place, out result);
        }
        return result;      
    }

    void ShowFightResult()
    {
        if (m_result == null)
        {
            return;
        }
        // The template row is kept as the pattern for every clone; if it is missing, an error is
        // logged and nothing is drawn.
        Transform dragpanel = transform.Find("Dragpanel/List/item");
        if (dragpanel == null)
        {
            Helper.LogError("ui_event_judouresult/tran_clone isnull");
            return;
        }

        // Placement follows list order: entry i sits 50 units below entry i-1 and is labelled
        // place i+1, e.g. i = 4 sits at y = -200 and shows 5.
        for (int i = 0, max = m_result.result.Count; i < max; i++)
        {
            GM_QunpiSingleResult srlt = m_result.result[i];
            //copy
            GameObject go = GameObject.Instantiate(dragpanel.gameObject) as GameObject;
            // Assigning parent keeps the world position, so localPosition and localScale are set
            // afterwards.
            go.transform.parent = dragpanel.parent;
            go.name = srlt.roleID.ToString();
            go.transform.localPosition = new Vector3(0, -50 * i, 0);
            go.transform.localScale = Vector3.one;
            go.SetActive(true);

            // Indices 0 to 2 hide the numeric label and show a rank sprite; later rows show their
            // 1-based place instead.
            if (i < 3)
            {
                Helper.SetVisible(go.transform, "Label0", false);
                Helper.SetVisible(go.transform, "top3", true);
                Helper.ChangeSprite(go.transform, "top3", GetTopThreePicname(i));
            }
            else
            {
                Helper.ChangeLabeText(go.transform, "Label0", (i + 1).ToString());
            }

            Helper.ChangeLabeText(go.transform, "Label1", srlt.roleName);
            Helper.ChangeLabeText(go.transform, "Label2", srlt.killed + "/" + srlt.died);
            Helper.ChangeLabeText(go.transform, "Label3", srlt.objcount.ToString());
            Helper.ChangeLabeText(go.transform, "Label4", srlt.goldnum.ToString());
            

            // Only the local player's row writes the shared time tip, as usetime divided by 60
            // followed by the localized minute word.
            if (srlt.roleID == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
            {
                Helper.ChangeLabeText(transform, "BgPanel/MainTips/Time2", (srlt.usetime / 60).ToString() + Localization.Localize("minute"));
            }
            // Hides the add-friend button on the local player's own row.
            if (srlt.roleID == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
            {
                Helper.SetGameobjectActiveState(go.transform, "Btn_add", false);
            }
        }
    }
}
