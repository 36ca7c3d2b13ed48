/*
 * Shows a stack of pop-up notices for acquired goods or achievements, each cloned from a template
 * under a UITable. Start finds the template and table, then hooks the goods overload of AddDialog
 * into AquireGoodsMessage, both as a registered message and as its successDialog callback. Each
 * AddDialog fills in a clone, attaches an AquireGoodsDialog with a 6 second duration and the
 * DeleteDialog callback, and appends the clone to dialog_list. A dialog is shown at once only when
 * the list was empty. Later ones wait inactive; Update slides the visible ones up by space units
 * and then reveals the oldest waiting one, one slide per waiting dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using ZalveFen;
using FallenTitan;

public class AquireGoodsDialog_Listen : MonoBehaviour {

    /// <summary>
    /// Distance in local units that one slide moves the visible dialogs before the next waiting
    /// dialog is shown.
    /// </summary>
    private const int space = 75;
    /// <summary>
    /// Name counter. It is reset while the list is empty and lowered once per dialog, so names
    /// count down from this value.
    /// </summary>
    private int dialogNum = 99999;  // 弹出框编号
    private List<GameObject> dialog_list = null;
    private GameObject template_obj = null;
    private UITable table = null;
    /// <summary>
    /// Units moved per frame; with space at 75, one slide takes 15 frames.
    /// </summary>
    private int speed = 5;
    /// <summary>
    /// Set by UpdateDisplayDialog while a hidden dialog is waiting; cleared by Update when a slide
    /// completes.
    /// </summary>
    private bool is_move = false;
    private int move_num = 0;

    void Start()
    {
        dialog_list = new List<GameObject>();
        template_obj = transform.Find("table/template_obj").gameObject;
        table = transform.Find("table").GetComponent<UITable>();
        if (template_obj == null || table==null)
        {
            Helper.LogError("Dialog template error");
        }

        AquireGoodsMessage.GetInterface().RegisterOneMessage(AddDialog);
        AquireGoodsMessage.GetInterface().successDialog = AddDialog;
    }

    void Update()
    {
        if (is_move)
        {
            // move_num runs 5, 10, …, 75, so the slide ends on the fifteenth frame.
            move_num += speed;
            for (int i = 0; i < dialog_list.Count; i++)
            {
                // Waiting dialogs do not move, so they stay at the template position until they
                // are revealed.
                if (!dialog_list[i].activeSelf)
                {
                    continue;
                }
                dialog_list[i].transform.localPosition += new Vector3(0f, speed, 0f);
            }
            if (move_num >= space)
            {
                move_num = 0;
                is_move = false;
                // Reveals one waiting dialog. The following check starts another slide right away
                // if more dialogs are still hidden.
                DisplayNowDialog();
                UpdateDisplayDialog();
            }
        }
    }

    //获得物品弹出信息
    public void AddDialog(int type,long gmId,int packId)
    {
        // The counter restarts only when no dialog is live, so every live dialog gets a distinct
        // name, and DeleteDialog matches on that name.
        if (dialog_list.Count == 0)
        {
            dialogNum = 99999;
        }
        GameObject newObj = (GameObject)Instantiate(template_obj);


        newObj.SetActive(true);
        // D10 pads to ten digits, so 99999 becomes "0000099999" and the string order of names
        // matches their numeric order.
        newObj.name = dialogNum.ToString("D10");
        newObj.transform.parent = template_obj.transform.parent;

        // World position and scale are copied after reparenting so that the clone sits exactly on
        // the template.
        newObj.transform.position = template_obj.transform.position;
        newObj.transform.localScale = template_obj.transform.localScale;

        GTUIImageButton dialogBtn = newObj.transform.Find("dialog_btn").GetComponent<GTUIImageButton>();

        string btnName = string.Empty;
         // If a dialog already exists, the new one waits hidden until a slide reveals it.
         if (dialog_list.Count != 0)
        {
            newObj.SetActive(false);
        }

        // 为 弹出框 的 山寨 显示不同的 材质
        Type_Object m_type = Local_Type_Object.getInstance().GetObj((uint)type);

        if (m_type == null)
            Helper.LogError("best equip popup object is error!!!");

        string iconPath = "icon/" + m_type.m_objecticon;
        UITexture dialogMentorTexture = newObj.transform.Find("icon").GetComponent<UITexture>();
        // The icon texture loads asynchronously through setTexture, so the dialog may first show
        // with no icon.
        StartCoroutine(setTexture(iconPath, dialogMentorTexture));
        UILabel dialogNameLable = newObj.transform.Find("name").GetComponent<UILabel>();
        dialogNameLable.text = m_type.s_color + m_type.m_name;

        // The attached component receives the item identifiers below and the callback that removes
        // this dialog from dialog_list.
        AquireGoodsDialog dialog = newObj.AddComponent<AquireGoodsDialog>();
        dialog.duration = 6f;

        dialog.deleteDialog = DeleteDialog;

        dialog.type = type;
        dialog.gmId = gmId;
        dialog.packId = packId;

        dialog_list.Add(newObj);

        // Lowered after naming, so the next dialog gets the next lower name.
        dialogNum--;

        // Clicking the button sends a message named functionName to the dialog object, which
        // carries the AquireGoodsDialog component.
        UIButtonMessage btn_casue_event = dialogBtn.gameObject.AddComponent<UIButtonMessage>();
        btn_casue_event.target = newObj;


		// A subkind of 9999 gets the select sprite and ClickSelectSuccess; every other subkind
		// gets the equip sprite and ClickWearEquip.
		if(m_type.m_subkind == 9999)
		{
			btnName = "select_btn";
			btn_casue_event.functionName = "ClickSelectSuccess";
		}
		else
		{
			btnName = "equip_btn";
			btn_casue_event.functionName = "ClickWearEquip";
		}
		
        // The chosen sprite name is used for all button states and also becomes the button
        // object's name.
        dialogBtn.normalSprite = btnName;
        dialogBtn.hoverSprite = btnName;
        dialogBtn.pressedSprite = btnName;
        dialogBtn.target.spriteName = btnName;
        dialogBtn.name = btnName;

        // Starts a slide if this dialog was added hidden.
        UpdateDisplayDialog();
    }

    /// <summary>
    /// Achievement overload with the same queueing. It shows the achievement icon in place of the
    /// item icon, sets a localized title, and always uses the select button with
    /// ClickSelectSuccess. Only type is set, from the achievement id; gmId and packId are not set
    /// here.
    /// </summary>
    public void AddDialog(Achievement_Detail m_Detail)
    {
        if (m_Detail == null) return;

        if (dialog_list.Count == 0)
        {
            dialogNum = 99999;
        }

        GameObject newObj = (GameObject)Instantiate(template_obj);

        newObj.SetActive(true);
        newObj.name = dialogNum.ToString("D10");
        newObj.transform.parent = template_obj.transform.parent;

        newObj.transform.position = template_obj.transform.position;
        newObj.transform.localScale = template_obj.transform.localScale;

        Transform obj_achievementicon = newObj.transform.Find("achievementicon");
        if (obj_achievementicon != null)
        {
            obj_achievementicon.gameObject.SetActive(true);
        }

        GTUIImageButton dialogBtn = newObj.transform.Find("dialog_btn").GetComponent<GTUIImageButton>();

        string btnName = string.Empty;
        btnName = "select_btn";
        dialogBtn.normalSprite = btnName;
        dialogBtn.hoverSprite = btnName;
        dialogBtn.pressedSprite = btnName;
        dialogBtn.target.spriteName = btnName;
        dialogBtn.name = btnName;

        if (dialog_list.Count != 0)
        {
            newObj.SetActive(false);
        }

        Transform obj_tf = newObj.transform.Find("icon");
        if (obj_tf != null)
        {
            obj_tf.gameObject.SetActive(false);
        }

        UILabel dialogNameLable = newObj.transform.Find("name").GetComponent<UILabel>();
        dialogNameLable.text = m_Detail.name;
        UILabel dialogTitleLable = newObj.transform.Find("title").GetComponent<UILabel>();
        dialogTitleLable.text = (Localization.Localize("get success 0"));

        AquireGoodsDialog dialog = newObj.AddComponent<AquireGoodsDialog>();
        dialog.duration = 6f;

        dialog.deleteDialog = DeleteDialog;

        dialog.type = m_Detail.id;

        dialog_list.Add(newObj);

        dialogNum--;

        UIButtonMessage btn_casue_event = dialogBtn.gameObject.AddComponent<UIButtonMessage>();
        btn_casue_event.target = newObj;
        btn_casue_event.functionName = "ClickSelectSuccess";


        UpdateDisplayDialog();
    }

    /// <summary>
    /// Only sets is_move; Update clears it when the slide finishes.
    /// </summary>
    private void UpdateDisplayDialog()
    {
        for (int i = 0; i < dialog_list.Count; i++)
        {
            if (!dialog_list[i].activeSelf)
            {
                is_move = true;
                break;
            }
        }
    }

    /// <summary>
    /// Reveals only the first inactive dialog in list order, which is the oldest one waiting.
    /// </summary>
    private void DisplayNowDialog()
    {
        for (int i = 0; i < dialog_list.Count; i++)
        {
            if (!dialog_list[i].activeSelf)
            {
                dialog_list[i].SetActive(true);
                break;
            }
        }
    }

    /// <summary>
    /// Removes only the list entry; the GameObject itself is not destroyed here.
    /// </summary>
    private void DeleteDialog(string name)
    {
        for (int i = 0; i < dialog_list.Count; i++)
        {
            if (dialog_list[i].name.Equals(name))
            {
                dialog_list.RemoveRange(i, 1);
                
            }
        }
    }

    /// <summary>
    /// Destroys every UIPanel component on obj and on its children, leaving the GameObjects in
    /// place.
    /// </summary>
    private void DeleteUIPanle(GameObject obj)
    {
         UIPanel[] panles = obj.GetComponentsInChildren<UIPanel>();

        foreach (UIPanel p in panles)
        {
            Destroy(p);
        }
    }

    /// <summary>
    /// Coroutine that waits for the pak manager to fill the holder, then assigns the texture and an
    /// unlit transparent shader to the target.
    /// </summary>
    public IEnumerator setTexture(string texturename,UITexture texture)
    {
        PakFileManager pFileManger = PakFileManager.getInstance ();
        if (pFileManger == null)
        {
            yield return 0;
        }
        TextureHolder holder = new TextureHolder ();
        yield return StartCoroutine(pFileManger.getTextureFromPak (texturename, holder));
        texture.mainTexture = holder.m_Texture;
        texture.shader = Shader.Find ("Unlit/Transparent Colored");
    }
}
