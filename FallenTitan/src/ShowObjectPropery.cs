using System.Collections;
using FallenTitan;
using ZalveFen;
using UnityEngine;

/// <summary>
/// Detail popup of an equipment (outfit_details_ui, opened by ShowProperyDialog): icon, name,
/// level, profession, place, durability, seal, the base properties of type_equip,
/// sale price and description, with the function buttons the controller passes.
/// </summary>
public class ShowObjectPropery : UtilityDialog
{
    /// <summary>
    /// One-shot handler of the compose button: set before the popup is asked for, shown with the
    /// next item and then cleared.
    /// </summary>
    private static EventHandler m_ComposeCallback;

    /// <summary>
    /// type_equip columns in the order of FightAttribute, from enHP (1) to enPhycritical (12).
    /// </summary>
    private static readonly string[] BASE_COLUMNS = new string[]
    {
        "hp", "mp", "strength", "intellect", "stamina", "spirit",
        "phyattack", "magattack", "indattack", "phydefense", "magdefense", "phycritical"
    };

    private Transform panelDetail;

    public static void RegistCallback(EventHandler callback)
    {
        m_ComposeCallback = callback;
    }

    void Awake()
    {
        panelDetail = transform.Find("Camera/Anchor/Panel out_details");
        panelDetail.localPosition = ShowProperyDialog.pos;
        LocalConifg.getInstance().open("game.db");
    }

    public override void ShowProperty()
    {
        base.ShowProperty();
        if (m_ComposeCallback != null)
        {
            ShowFunctionBtn(FunctionButton.ComposeEquipBtn, m_ComposeCallback, ActiveBtnNum + 1);
            m_ComposeCallback = null;
        }
        // typeIdCount shows a table row; a gmid shows the bag object when it is the local
        // player's and the table row of m_typeid otherwise.
        if (dot == DisplayObjectType.typeIdCount)
        {
            ShowProperty(m_typeid, goodsNum);
        }
        else if (dot == DisplayObjectType.gmid)
        {
            ShowProperty(m_gmid, m_roleid == FTPlayerLocal.roleInfo.m_RoleID);
        }
    }

    protected override void ShowProperty(uint typeId, int num)
    {
        StartCoroutine(LoadIconAndReadDB(typeId, null));
    }

    protected override void ShowProperty(long gmid, bool mine)
    {
        BagObject bo = mine ? PlayerBagManager.getInstance().GetObjectByGmid(gmid) : null;
        StartCoroutine(LoadIconAndReadDB(bo != null ? bo.ObjetType : m_typeid, bo));
    }

    private IEnumerator LoadIconAndReadDB(uint typeId, BagObject bo)
    {
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        if (to == null)
        {
            Helper.LogError("equip details: no object " + typeId);
            yield break;
        }
        panelDetail.localPosition = ShowProperyDialog.pos;
        Transform find_show = panelDetail.Find("first/GameObject contain/show");
        UITexture show_texture = find_show == null ? null : find_show.GetComponent<UITexture>();
        if (show_texture != null)
        {
            find_show.localScale = new Vector3(75f, 75f, 1f);
            TextureHolder holder = new TextureHolder();
            yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak("icon/" + to.m_objecticon, holder));
            show_texture.mainTexture = holder.m_Texture;
        }
        ReadDB(to, bo);
    }

    private void ReadDB(Type_Object to, BagObject bo)
    {
        m_typeid = to.m_id;
        SetInfo(to.colorName, "first/Label name");
        SetInfo(to.m_usedlevel.ToString() + Localization.Localize("outfitdetail above"), "Panel show/list/Label level");
        SetInfo(to.m_sellgold.ToString(), "Panel show/list/Label sale");
        SetInfo(to.m_describe, "Panel show/Label describe");

        string basic = string.Empty;
        localItem item = null;
        LocalConifg.getInstance().getLocalItem("type_equip", to.m_id, out item);
        if (item != null)
        {
            if (item.read())
            {
                SetInfo(Localization.Localize("professional " + item.getByColumnName("profession", 0)), "Panel show/list/Label professional");
                SetInfo(Localization.Localize("equip place " + item.getByColumnName("equipplace", 0)), "Panel show/list/Label position");
                SetInfo(item.getByColumnName("maxdurability", 0).ToString(), "Panel show/list/Label durable");
                for (int i = 0; i < BASE_COLUMNS.Length; i++)
                {
                    int value = item.getByColumnName(BASE_COLUMNS[i], 0);
                    if (value != 0)
                    {
                        basic += Localization.Localize("enFightAttribute " + (i + (int)FightAttribute.enHP)) + "  +" + value + "\n";
                    }
                }
            }
            item.close();
        }
        SetInfo(basic, "Panel show/basic/left");
        // A sealed bag object says so under its name.
        SetInfo(bo != null && bo.seal == 1 ? Localization.Localize("seal") : string.Empty, "first/Label seal");
    }

    public void SetInfo(string txt, string labelname)
    {
        Transform find = panelDetail.Find(labelname);
        if (find == null)
        {
            return;
        }
        UILabel label = find.GetComponent<UILabel>();
        if (label != null)
        {
            label.text = txt;
        }
    }

    /// <summary>
    /// The unseal button of a sealed equipment: the popup closes and the unsealing window opens,
    /// where the item is dropped to be unsealed.
    /// </summary>
    public void OpenRelieveSeal()
    {
        close();
        ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag).notifyfunction("SetIfSealOpen", true);
        GTWindowManager.OpenWindow(FTCharacterManager.GetManager().GetScene(), "ui/scene_role_info/relieve_seal_ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy));
    }

    public void close()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        ShowProperyDialog.getInstance().close();
    }
}
