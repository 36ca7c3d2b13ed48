/*
 * Shows a pop-up listing candidate equipment, with one button to equip all of it. The manager
 * passes the list and a callback through SetEquipData, which can run before or after Start. Both
 * call CheckShowData, whose guards build the rows only once labels, template and data are all
 * present. A 10-second timer after the appear tween, or a click, plays the tween in reverse; when
 * it finishes, the callback is told whether the button was pressed, and the object is destroyed.
 */
using UnityEngine;
using PBMessage;
using System.Collections.Generic;

public class StrongerEquipUI : MonoBehaviour
{
	private UILabel label_Des;
	private UILabel label_Btn;
	private UIButtonMessage btnMsg;
	private TweenPosition tween;
	private UITable table;
	
	/// <summary>
	/// Row pattern that each candidate is cloned from.
	/// </summary>
	private equipStrongerUI templete;	
	private equipCallback mCallback;
	List<StrongerEquipObj> equipArr;
	
	private bool bClose;

	/// <summary>
	/// bDo is true when the button confirmed the change and false when the tip closed by itself.
	/// </summary>
	public delegate void equipCallback(List<StrongerEquipObj> _equipArr, bool bDo);
    
	void Start ()
	{
                
		Transform target_item = transform.Find("Anchor/Content/Label_Des");
		if(target_item != null){
			label_Des = target_item.GetComponent<UILabel>();	
		}
		
		target_item = transform.Find("Anchor/Content/itemsTable");
		if(target_item != null){
			table = target_item.GetComponent<UITable>();	
		}
		
		target_item = transform.Find("Anchor/Content/itemsTable/Item");
		if(target_item != null){
			templete = target_item.GetComponent<equipStrongerUI>();	
		}
		
		target_item = transform.Find("Anchor/Content/Btn_Action/btnLabel");
		if(target_item != null){
			label_Btn = target_item.GetComponent<UILabel>();	
		}
		
		target_item = transform.Find("Anchor/Content/Btn_Action");
		if(target_item != null){
			btnMsg = target_item.GetComponent<UIButtonMessage>();		
		}
		
		if(btnMsg != null){
			btnMsg.target = transform.gameObject;
			btnMsg.functionName = "ClickBtnSure";
		}
		
		tween = transform.GetComponent<TweenPosition>();
		if(tween != null){
			tween.eventReceiver = transform.gameObject;
			tween.callWhenFinished = "EndAppearUI";
		}
        
		CheckShowData();
	}
	
	public void SetEquipData( List<StrongerEquipObj> _equipArr, equipCallback _mCallback ){
		mCallback = _mCallback;
		equipArr = _equipArr;
		CheckShowData();
	}
	
	private void CheckShowData(){
		if(equipArr != null)
			if(equipArr.Count > 0)
				if(label_Des != null)
					if(label_Btn != null)
						if(templete != null)
				{
					for(int i=0;i<equipArr.Count;i++){
						StrongerEquipObj data = equipArr[i];
						// Each clone gets its own data and is placed at the template's position
						// under the same parent, then laid out by the table.
						GameObject temp = GameObject.Instantiate(templete.gameObject)as GameObject;
						equipStrongerUI mTemplete = temp.GetComponent<equipStrongerUI>();
						mTemplete.SetEquipData(data);
						temp.transform.parent = templete.transform.parent;
						temp.transform.localPosition = templete.transform.localPosition;
						temp.transform.localScale = templete.transform.localScale;
						temp.gameObject.SetActive(true);
					}
					
					// Shifts the table left by half of 99 units per row. For example, 3 rows give
					// -297 / 2 = -148 after integer division.
					table.transform.localPosition = new Vector3(-99*equipArr.Count / 2 ,table.transform.localPosition.y, table.transform.localPosition.z);
					// Makes UITable rearrange the new children on its next update.
					table.repositionNow = true;
         			if(equipArr.Count>1){
						label_Btn.text = Localization.Localize("Equip Tip ChangeAll");
					}else{
						label_Btn.text = Localization.Localize("Equip Tip ChangeOne");
					}
					
					label_Des.text = Localization.Localize("Equip Tip ChangeEquip");
				}
		
		
	}
	
	// 按钮方法
	private void ClickBtnSure(){
		// 穿戏装备回调
		if(mCallback!=null){
			mCallback(equipArr,true);
			// Cleared so that Destory, which runs when the reverse tween ends, does not report
			// false as well.
			mCallback = null;
		}
		StartDispear();
	}
	
	private void Destory(){
		if (mCallback != null) {
			mCallback (equipArr, false);
			mCallback = null;
		}
	}
	
	private void EndAppearUI(){
		Invoke("StartDispear", 10);
	}
	
	private void StartDispear(){
		if (!bClose) {
			// Stops the pending 10-second timer when the button closes the tip first.
			CancelInvoke("StartDispear");
			bClose = true;
	
			if(tween!=null){
				tween.callWhenFinished = "EndDispearUI";
				tween.Play(false);
			}
		}
	}
	
	private void EndDispearUI(){
    	transform.gameObject.SetActive(false);
		// Calls the callback with false only if the button never consumed it.
		Destory();
		GameObject.Destroy(transform.gameObject);
	}
		
	
	private void CloseWndow(){
		StartDispear();
	}
}
