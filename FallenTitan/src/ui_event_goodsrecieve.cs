/*
 * Builds a goods-received dialog from state held by GoodsRecieveManager. Start looks up the child
 * transforms, reads the double flag, box type and panel x, and sets the title. UpdateGoodsInfo
 * then clones a template row for each goods entry, fills in its name, frame and icon from type
 * data, and stretches the background and moves the button for up to three rows. More than three
 * entries turns on dragging and a short scroll bar animation. The confirm handler may send equip
 * messages, then notifies the manager and closes the window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class UI_event_goodsrecieve : MonoBehaviour {
	private List<RecieveGoodsInfo> m_goodslist;
	/// <summary>
	/// Child transforms looked up by path in Initlocaldata.
	/// </summary>
	private Transform Btn_sure,m_bg,m_bg1,m_clone,m_panel,m_tips,m_recieve;
	private float m_panelpos_x;
	private bool m_isdouble;
	private int m_boxtypeid;
	/// <summary>
	/// Box type id that switches the confirm button to its equip label and makes the confirm click
	/// send equip messages.
	/// </summary>
	int spcialid = 1308230048;
	/// <summary>
	/// Gap between cloned rows. The background and button use this minus offset, 131, for each
	/// extra row.
	/// </summary>
	private float item_space_y = 135;
	private float offset = 4;
	void Start() {
		// Must run first, because it fills Btn_sure, m_tips and the other transforms read below.
		Initlocaldata ();
		m_goodslist = new List<RecieveGoodsInfo> ();
		m_isdouble = GoodsRecieveManager.GetManager ().GetIsDouble ();
		m_boxtypeid = GoodsRecieveManager.GetManager ().BoxTypeID;
		if (m_boxtypeid == spcialid) {
			SetObjectActive ("Camera/Anchor/Panel/goodsinfo/Btn_sure/words", false);
			SetObjectActive ("Camera/Anchor/Panel/goodsinfo/Btn_sure/equip", true);
		}
		if (m_tips != null) {
			if (m_isdouble) {
				m_tips.gameObject.SetActive (true);
			}else {
				m_tips.gameObject.SetActive(false);
			}
		}
		m_panelpos_x = GoodsRecieveManager.GetManager ().DialogPosition ;
		SetDialogTitle ();
		UpdateGoodsInfo ();
	}
	private void Initlocaldata() {
		Helper.ChangeLabeText(transform,"Camera/Anchor/Panel/goodsinfo/Btn_sure/words",Localization.Localize("GoodsRecieve_words 0"));
		Helper.ChangeLabeText(transform,"Camera/Anchor/Panel/goodsinfo/Btn_sure/equip",Localization.Localize("GoodsRecieve_words 1"));
		Btn_sure = transform.Find("Camera/Anchor/Panel/goodsinfo/Btn_sure");
		m_bg = transform.Find ("Camera/Anchor/Panel/goodsinfo/background/bg");
		m_bg1 = transform.Find ("Camera/Anchor/Panel/goodsinfo/background/dikuang");
		m_clone = transform.Find ("Camera/Anchor/Panel/goodsinfo/RecieveGoods/Item");
		m_panel = transform.Find ("Camera/Anchor/Panel");
		m_tips = transform.Find ("Camera/Anchor/Panel/goodsinfo/tips");
		m_recieve = transform.Find ("Camera/Anchor/Panel/goodsinfo/RecieveGoods");
	}

	private void SetObjectActive(string path,bool isActive) {
		Transform target = this.transform.Find (path);
		if (target != null) {
			target.gameObject.SetActive (isActive);
		}
	}
	private void SetDialogTitle() {
		string titelname = GoodsRecieveManager.GetManager ().Titlename;
		// An empty title falls back to the localized default. A null title does not equal
		// string.Empty, so it takes the else branch.
		if (titelname == string.Empty) {
			Helper.ChangeLabeText(transform,"Camera/Anchor/Panel/goodsinfo/Title",Localization.Localize("GoodsRecieve_Title"));
		}else {
			Helper.ChangeLabeText(transform,"Camera/Anchor/Panel/goodsinfo/Title",titelname);
		}
	}

	public void UpdateGoodsInfo() {
		m_goodslist = GoodsRecieveManager.GetManager ().GetGoodsList ();
		bool tween = false;
		if (m_goodslist != null) {
			int len = m_goodslist.Count;
			if(len == 0)
				return;
			// The layout grows for at most three rows. With more, len is capped at 3 and the
			// draggable panel is enabled so the rest can scroll, while the loop below still makes
			// a row for every entry.
			if(len > 3 && m_recieve != null) {
				len = 3;
				UIDraggablePanel moveables = m_recieve.GetComponent<UIDraggablePanel>();
				if(moveables != null) {
					moveables.enabled = true;
					tween = true;
				}
			}
			if(Btn_sure != null) {
				// With two goods, the button moves down by (135 - 4) * 1 = 131, and with five
				// goods len is 3, so it moves 262. The offset is added to the current position.
				ChangeGameobjectPosition(Btn_sure,new Vector3( Btn_sure.localPosition.x ,Btn_sure.localPosition.y + (-(item_space_y - offset) * (len -1) ) , 0));
			}
			if(m_bg != null) {
				ChangeGameobjectScale(m_bg,new Vector3(m_bg.localScale.x,m_bg.localScale.y + (len- 1) * (item_space_y - offset ) ,1));

			}
			if(m_bg1 != null) {
				ChangeGameobjectScale(m_bg1,new Vector3(m_bg1.localScale.x, m_bg1.localScale.y + (len -1) * (item_space_y - offset ),1));
			}
			if(m_panel != null) {
				// Panel y is 40 for each extra row: 0, 40 or 80.
				m_panel.localPosition = new Vector3(m_panelpos_x,(len -1) * 40,0);
			}
			// Loops over the full list, not len. Rows are named item0, item1 and so on, and any
			// row already under the template's parent is skipped, so a repeated call only adds
			// missing rows.
			for (int i =0; i < m_goodslist.Count;i++) {
				if(IsExistItem(m_clone.parent,"item" + i.ToString())) 
					continue;
				GameObject obj = Instantiate(m_clone.gameObject) as GameObject;
				obj.transform.parent =  m_clone.parent;
				// Rows step down 135 each, so item0 sits at 0 and item2 at -270.
				obj.transform.localPosition = new Vector3(0,i * -(item_space_y),-1);
				obj.transform.localScale = Vector3.one;
				obj.name = "item"+i;
				obj.SetActive(true);
				// If the type id has no Type_Object, the row stays an active, unfilled copy of the
				// template.
				Type_Object typeObject = Local_Type_Object.getInstance().GetObj((uint)m_goodslist[i].typeid);
				if(typeObject != null) {
					Transform name_tf = obj.transform.Find("GoodsName");
					if(name_tf != null) {
						UILabel name_label = name_tf.GetComponent<UILabel>();
						if(name_label != null) {
							name_label.text = typeObject.s_color + typeObject.m_name + " * " + m_goodslist[i].count ;
						}
					}
					Transform kuang_tf = obj.transform.Find("background/color");
					if(kuang_tf != null) {
						UISprite kuang_sprite = kuang_tf.GetComponent<UISprite>();
						if(kuang_sprite != null) {
							// The frame sprite name is kuang_ followed by the type's m_color
							// value.
							kuang_sprite.spriteName = "kuang_"+typeObject.m_color;
						}
					}
					Transform icon_tf = obj.transform.Find("Icon");
					if(icon_tf != null) {
						UITexture icon = icon_tf.GetComponent<UITexture>();
						string icon_name = "icon/"+typeObject.m_objecticon;
						if(icon != null) {
							// The icon texture is read from the pak under an icon/ prefix.
							icon.mainTexture = PakFileManager.getInstance().getTextureFromPak(icon_name);
						}
					}
				}
			}

			if(tween) {
				// Scrolling starts after a 0.1 second delay.
				Invoke("StartTween",0.1f);
			}
		}
	}



	private void ChangeGameobjectPosition(Transform parent ,string path ,Vector3 pos ) {
		Transform target = parent.Find(path);
		ChangeGameobjectPosition (target, pos);
	}

	private void ChangeGameobjectPosition(Transform target, Vector3 pos) {
		if(target != null) {
			target.localPosition = pos;
		}
	}
	
	private void ChangeGameobjectScale(Transform parent ,string path ,Vector3 scale ) {
		Transform target = parent.Find(path);
		ChangeGameobjectScale (target, scale);
	}
	
	private void ChangeGameobjectScale(Transform target, Vector3 scale) {
		if(target != null) {
			target.localScale = scale;
		}
	}

   

    void StartTween() {
        StartCoroutine(TweenSliderValue());
    }
    IEnumerator TweenSliderValue() {
        Transform scorlbar = transform.Find("Camera/Anchor/Panel/goodsinfo/Scroll Bar");
        if (scorlbar != null) {
            scorlbar.gameObject.SetActive(true);
            UIScrollBar slider = scorlbar.GetComponent<UIScrollBar>();
            if (slider != null) {
                // Adds 0.2 every 0.05 seconds until scrollValue reaches 1, so from 0 it takes five
                // steps, about a quarter of a second.
                while (slider.scrollValue < 1) {
                    yield return new WaitForSeconds(0.05f);
                    slider.scrollValue += 0.2f;
                }
            }
        }
        yield return 0;
	}

	private bool IsExistItem(Transform parent,string name) {
		if (parent != null) {
			Transform item = parent.Find(name);
			if (item != null) {
				return true;
			}
		}
		return false;
	}

	void Btn_SureOnclicked(GameObject obj) {
		// For the special box, each received item found in the clothes bag is equipped by passing
		// its bag grid to the bag model's sendEquipMsg.
		if (m_boxtypeid == spcialid) {
			if (m_goodslist != null) {
				Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
				if (bag != null) {
					for (int i =0; i < m_goodslist.Count; i++) {
						BagObject bagobj =  bag.getObjectByTypeID((uint)m_goodslist[i].typeid);
						if(bagobj != null) {
							int grid = bagobj.GetGrid() ;
							BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
							if( model != null) {
									model.notifyfunction("sendEquipMsg",grid);	
							}
						}

					}
				}
			}
			// Reset so the next dialog is not treated as the special box.
			GoodsRecieveManager.GetManager().BoxTypeID = 0;
		}
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		// The manager callback runs before the window is closed.
		GoodsRecieveManager.GetManager ().NotifyCallback ();
		GoodsRecieveManager.GetManager ().CloseWindow ();
	}





}
