/*
 * Change-name window: Start fills the localized labels, shows the current role name and registers
 * this object with the goods-use model under updatenewname. On confirm, a non-empty name whose
 * FTFunctionClass.GetStringLength is no more than the input's maxBytes is passed to the model as
 * SendUseRoleNameCard. updatenewname then shows the result dialog with the new name and closes the
 * window.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class revise : MonoBehaviour
{
    private string m_Newname;
    Transform m_windows;
    BaseModel m_BaseModel;
    void Start()
    {
        InitChinese();
        m_windows = transform.Find("Camera/Anchor/Panel/windows");

        UILabel rolename = m_windows.Find("name").GetComponent<UILabel>();
        rolename.text = FTPlayerLocal.roleInfo.m_Name;

        m_BaseModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);

        if (m_BaseModel != null)
        {
            // The registered name matches the updatenewname method below, which shows the success
            // dialog.
            m_BaseModel.RegisterViewObject("updatenewname", gameObject);
        }
    }

    void InitChinese()
    {
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/windows/Labels/Title", Localization.Localize("change_name_card_title"));
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/windows/Labels/Label1", Localization.Localize("change_name_card 1"));
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/windows/Labels/Label2", Localization.Localize("change_name_card 2"));
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/windows/Labels/Label3", Localization.Localize("change_name_card_tips"));
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panel/windows/Image Button sure/Label", Localization.Localize("Btn Label OK"));
    }

    void reviseYes(GameObject go)
    {
        //声音处理
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        UIInput input = m_windows.Find("Input").GetComponent<UIInput>();
        if (input.text != string.Empty)
        {
            // The name is kept in m_Newname so updatenewname can show it later.
            m_Newname = input.text;
            int maxBytes = input.maxBytes;
            int charLen = FTFunctionClass.GetStringLength(m_Newname);
            // A length equal to maxBytes passes; e.g. maxBytes 12 accepts a length of 12 and
            // rejects 13 with the too-long prompt.
            if (charLen <= maxBytes)
            {
                if (m_BaseModel != null)
                {
                    m_BaseModel.notifyfunction("SendUseRoleNameCard",m_Newname);
                }
            }
            else
            {
                string str = Localization.Localize("change_name_istoolong");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str); 
            }
        }
        else
        {
            // An empty input shows the error prompt and sends nothing.
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("change_name_error 0"));
        }
    }

    void Btn_ExitOnclicked()
    {
        //声音处理
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindowManager.closeWindow(gameObject);
    }

    //修改名字成功
    void updatenewname()
    {
        string title = Localization.Localize("change_name_card 3");
        string str = Localization.Localize("change_name_card 2")+m_Newname;
        GTDialogManager.DialogBox(title, str, GTDialog.DialogStyle.OK, null);

        CloseWindow();

    }

    void CloseWindow()
    {
        // Looks for the GTWindow on this same object, and falls back to closing by game object
        // when there is none.
        GTWindow gtw = GetComponent<Transform>().GetComponent<GTWindow>();
        if (gtw != null)
        {
            GTWindowManager.CloseWindow(ref gtw);
        }
        else
        {
            GTWindowManager.closeWindow(this.gameObject);
        }
    }
}
