/*
 * Seal slot that accepts a dragged equipment item and fills in its parent seal panel. The dropped
 * object's DragItem supplies a GMID, which is looked up in the equip bag, and only items with a
 * non-zero seal are shown. For those items, the slot shows its marker and icon. The enclosing
 * UiEvent_Seal panel then receives both ids, along with an updated frame, cost label and colour
 * frame. OnDrop only forwards to setItem, so setItem can also be called directly.
 */
using UnityEngine;

public class XSeal : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	private void OnDrop (GameObject obj)
	{
		setItem (obj);

	}

	public void setItem (GameObject obj)
	{

		if (obj != null) {
			DragItem dragitem = obj.GetComponent<DragItem> ();
			if (dragitem != null) {
				// UserData2 holds the GMID used for the bag lookup, and UserData1 holds the type
				// id used for the icon and table data.
				long gmid = dragitem.UserData2;
				Bag bag = PlayerBagManager.getInstance ().getBagByType (BagType.BT_Equip);
				if (bag != null) {
					BagObject tmp_obj1 = bag.getObjectByGMID (gmid);
					if (tmp_obj1 != null) {

						UISprite ss = transform.Find ("ss").GetComponent<UISprite> ();

						// Unsealed items return here, before the marker or icon changes, so the
						// slot keeps whatever it showed before.
						if (tmp_obj1.seal == 0) {
							return;
						} else {
							ss.gameObject.SetActive (true);
						}

						Transform des_icon = transform.Find ("icon");
						addtexture ((uint)dragitem.UserData1, des_icon);
						UiEvent_Seal _sealui = NGUITools.FindInParents<UiEvent_Seal> (gameObject);
						if (_sealui != null) {
							_sealui.m_typeid = dragitem.UserData1;
							_sealui.m_gmid = dragitem.UserData2;
							//改条件框显示
							Transform DragObj1 = _sealui.transform.Find ("Camera/Anchor/Panel/Checkbox goods/Background");
							if (DragObj1 != null) {
								UISprite DragObj1_kuang = DragObj1.GetComponent<UISprite> ();
								DragObj1_kuang.spriteName = "mffy-kuang";
							}//改条件框显示

							//隐藏money的图片
							Transform money_a = _sealui.transform.Find ("Camera/Anchor/Panel/Sprite money");
							money_a.gameObject.SetActive (false);//隐藏money的图片

							Transform money = _sealui.transform.Find ("Camera/Anchor/Panel/money");
							Transform cost_cash = money.transform.Find ("Label yinbi");
							UILabel cost_label = cost_cash.GetComponent<UILabel> ();
							//物品Cach  
							Local_Type_Object tem_object = Local_Type_Object.getInstance ();
							Type_Object data = tem_object.GetObj ((uint)dragitem.UserData1);
							if (data != null) {


								int curr_cash = FallenTitan.FTPlayerLocal.roleInfo.m_gold;
								// Cost is the item's used level times 30. At level 10 it costs
								// 300, and with only 250 gold the label gets the NGUI red colour
								// tag.
								int data_cash = data.m_usedlevel * 30;
								if (data_cash > curr_cash) {
									cost_label.text = "[FF0000]" + data_cash.ToString ();
								} else {
									cost_label.text = data_cash.ToString ();
								}

								//改为已选择显示
								Transform kk_color = _sealui.transform.Find ("Camera/Anchor/Panel/Checkbox goods/Sprite color");
								UISprite kk_kuang = kk_color.GetComponent<UISprite> ();
								// Colour 3 selects sprite kuang-3, and colour 0 hides the frame.
								if (data.m_color != 0) {
									kk_kuang.spriteName = "kuang-" + data.m_color.ToString ();
									kk_color.gameObject.SetActive (true);
								} else {
									kk_color.gameObject.SetActive (false);
								}

							}   //改为已选择显示

							money.gameObject.SetActive (true);
						}
					}//item !=null
				}//bag!==null


			}
		}

	}


	/// <summary>
	/// Loads the type's icon synchronously from the pak, using icon/ plus its icon name. Nothing
	/// changes if there is no UITexture or pak manager.
	/// </summary>
	private void addtexture (uint typeid, Transform des_icon)
	{
		UITexture icon_texture = des_icon.GetComponent<UITexture> ();
		if (icon_texture != null) {
			PakFileManager pFileManger = PakFileManager.getInstance ();
			if (pFileManger == null) {
				return;
			}
			Local_Type_Object type_obj = Local_Type_Object.getInstance ();
			string icon_name = "icon/" + type_obj .GetObj(typeid).m_objecticon;
			icon_texture.mainTexture = pFileManger.getTextureFromPak (icon_name);



		}

	}

}
