/*
 * Shows a dialog saying an item is short: its name, its icon, the count held against NeedCount,
 * and a list of guide entries read from a local database. The static OpenDialog stores the item
 * type id in a static field and asks the window manager to open the prefab; Start later reads that
 * field, so the id and NeedCount must be set before the window starts. Start fills the header
 * first, then queries type_objectguid, builds GuideInfo entries and clones one list row for each.
 * Each row's go button gets a UI_GuideBtn with the entry's ids and a callback that plays a close
 * sound and closes this window.
 */
using System;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using UnityEngine;




public class StoneNotEnoughDialog : MonoBehaviour
{

    /// <summary>
    /// One guide row: its display text plus the three ids passed to UI_GuideBtn.Init.
    /// </summary>
    class GuideInfo
    {
        public string path;
        public int guideId;
        public int guideType;
        public int guideLevel;
        public GuideInfo(string path, int guideId, int guideType, int guideLevel)
        {
            this.path = path;
            this.guideId = guideId;
            this.guideType = guideType;
            this.guideLevel = guideLevel;
        }
    }

    List<GuideInfo> m_guidelist;
    /// <summary>
    /// Denominator of the count label. Callers set it; OpenDialog does not, so it keeps its last
    /// value across dialogs.
    /// </summary>
    public static int NeedCount = 0;
    /// <summary>
    /// Static so that the id written by OpenDialog can be read in Start; a second OpenDialog before
    /// that Start runs overwrites it.
    /// </summary>
    private static int Guidetypeid = 0;
    public static void OpenDialog(int typeid)
    {
        Guidetypeid = typeid;
        GTScene current_scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(current_scene, "ui/scene_pet/StoneNotEnough", GTWindow.WindowLayer.GrandsonWindow, typeof(FTwindowforopen));
    }
    void ShowGuideObjInfo()
    {
        Type_Object stoneobj = Local_Type_Object.getInstance().GetObj((uint)Guidetypeid);
        // If the type isn't found, the name and icon keep their prefab values, but the count line
        // below is still written.
        if (stoneobj != null)
        {
            Helper.ChangeLabeText(this.transform, "Camera/Anchor/PetStoneNotEnough/label/name", stoneobj.m_name);
            Transform spr_icon = Helper.ChangeTexture(this.transform, "Camera/Anchor/PetStoneNotEnough/Background/icon", stoneobj.m_objecticon);
            if (spr_icon != null)
                spr_icon.localScale = new Vector3(75, 75, 1);
        }
        //获取物品数量
        uint have_count = PlayerBagManager.getInstance().GetCountByIdAndBagType((uint)Guidetypeid,BagType.enPackageChip);

        string label_num = "({0}/{1})";

        // For example, holding 3 with NeedCount 10 gives "(3/10)".
        label_num = string.Format(label_num, have_count.ToString(), NeedCount.ToString());
        Helper.ChangeLabeText(this.transform, "Camera/Anchor/PetStoneNotEnough/label/num", label_num);





    }
    void ShowGuidePath()
    {
        string sql = string.Format("select * from type_objectguid where objectid = {0}", Guidetypeid);

        LocalConifg.getInstance().open("game.db");
        localItem resultset;
        LocalConifg.getInstance().getLocalItem(sql, out resultset);

        // With no result set, m_guidelist stays null and no rows are cloned.
        if (resultset != null)
        {
            m_guidelist = new List<GuideInfo>();

            int count = 0;
            while (resultset.read())
            {

                // Numbering starts at 1 and follows the order the rows are read, so that order
                // sets both the labels and the positions.
                count++;

                // For example, a third row whose guidename is "Shop" is labelled "3.Shop".
                string path = string.Join(".", new string[] { count.ToString(), resultset.getByColumnName("guidename", string.Empty) });


                GuideInfo info = new GuideInfo(path,
                                               resultset.getByColumnName("guideid", 0),
                                               resultset.getByColumnName("guidetype", 0),
                                               resultset.getByColumnName("guidelevel", 0));
                m_guidelist.Add(info);
            }

            resultset.close();
            CloneGuideItems();
        }
    }

    void CloneGuideItems()
    {
        if (m_guidelist == null || m_guidelist.Count == 0)
            return;

        // Template row; each clone becomes its sibling and is activated, and the template itself
        // is left unchanged.
        Transform mod = this.transform.Find("Camera/Anchor/GuideList/List/clone");
        if (mod == null)
            return;

        for (int index = 0; index < m_guidelist.Count; index++)
        {

            GuideInfo info = m_guidelist[index];

            GameObject obj = UnityEngine.Object.Instantiate(mod.gameObject) as GameObject;
            obj.name = index.ToString();
            obj.transform.parent = mod.parent;
            obj.transform.localScale = Vector3.one;
            // Rows stack downward 95 units apart: index 0 at y 0, index 2 at y -190, all at z -2.
            obj.transform.localPosition = new Vector3(0, index * -95, -2);
            obj.SetActive(true);


            Helper.ChangeLabeText(obj.transform, "name", info.path);

            Transform btn = obj.transform.Find("Btn_GO");
            if (btn != null)
            {

                // Added per clone, so each button carries its own guide ids, and following a guide
                // closes this dialog through the callback.
                UI_GuideBtn script = btn.gameObject.AddComponent<UI_GuideBtn>();
                script.Init(info.guideId, info.guideType, info.guideLevel, ClosePetStoneNotEnoughDialog);
            }


        }

    }



    // Use this for initialization
    void Start()
    {

        ShowGuideObjInfo();
        ShowGuidePath();
    }


    void testscripte()
    {
        if (m_guidelist == null)
        {
            m_guidelist = new List<GuideInfo>();
        }
        else
        {
            m_guidelist.Clear();
        }
        // Replaces the list with four sample entries, "test0" to "test3", with ids i, i+1 and i+2,
        // and clones no rows.
        for (uint i = 0; i < 4; i++)
        {
            GuideInfo info = new GuideInfo("test" + i, (int)i, (int)i + 1, (int)i + 2);

            m_guidelist.Add(info);
        }


    }


    /// <summary>
    /// Matches the callback signature that UI_GuideBtn.Init takes; the object argument is ignored.
    /// </summary>
    void ClosePetStoneNotEnoughDialog(GameObject obj)
    {
        CloseWindow();
    }
    void CloseWindow()
    {
        // The sound coroutine is started before the window is closed.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindowManager.closeWindow(this.gameObject);
    }




}
