/*
 * Shows a timed tip about the equipment bag with one action button, then removes itself. Start
 * finds the labels and button by child path and wires the button and the position tween to this
 * object's methods by name. When the appear tween ends, a 5-second timer starts. The timer or a
 * button click plays the tween in reverse, and when that ends the object is destroyed. The
 * button's label and where it sends the player both depend on whether NPG_INTENSIFY is unlocked.
 */
using UnityEngine;

public class EquipBagTipUI : MonoBehaviour
{
	private UILabel label_Des;
	private UILabel label_Btn;
	private UIButtonMessage btnMsg;
	private TweenPosition tween;
	
	/// <summary>
	/// Set by the first StartDispear call so the hide sequence runs once, whether the timer or the
	/// button triggers it first.
	/// </summary>
	private bool bClose;
	
	void Start ()
	{
		Transform target_item = transform.Find ("Anchor/Content/Label_Des");
		if (target_item != null) {
			label_Des = target_item.GetComponent<UILabel> ();	
		}
		
		target_item = transform.Find ("Anchor/Content/Btn_Action/btnLabel");
		if (target_item != null) {
			label_Btn = target_item.GetComponent<UILabel> ();	
		}
		
		target_item = transform.Find ("Anchor/Content/Btn_Action");
		if (target_item != null) {
			btnMsg = target_item.GetComponent<UIButtonMessage> ();		
		}
		
		if (btnMsg != null) {
			// UIButtonMessage calls the handler by name, so ClickBtnSure must keep this exact name
			// even though it is private.
			btnMsg.target = transform.gameObject;
			btnMsg.functionName = "ClickBtnSure";
		}
		
		if (label_Des != null) {
			label_Des.text = Localization.Localize ("EquipBag Tip Not Enough");	
		}
		
		if (label_Btn != null) {
			// Uses the same unlock check as ClickBtnSure, so the label always matches where the
			// click leads.
			label_Btn.text = Guide_Model.SystemIsUnlock (SYSTEM_UNLOCK_LIST.NPG_INTENSIFY, false) ? Localization.Localize ("EquipBag Tip GotoEat") : Localization.Localize ("EquipBag Tip GotoSell");
		}
		
		tween = transform.GetComponent<TweenPosition> ();
		if (tween != null) {
			tween.eventReceiver = transform.gameObject;
			// StartDispear later changes this message to EndDispearUI, so the same tween played in
			// reverse ends in destruction.
			tween.callWhenFinished = "EndAppearUI";
		}
	}
	
	private void EndAppearUI ()
	{
		// The timer is not cancelled here; if the button closed the tip first, bClose turns the
		// timed call into a no-op.
		Invoke ("StartDispear", 5);
	}
	
	private void StartDispear ()
	{
		if (!bClose) {
			bClose = true;
			
			if (tween != null) {
				tween.callWhenFinished = "EndDispearUI";
				tween.Play (false);
			}
		}
	}
	
	private void EndDispearUI ()
	{
		// Deactivates at once because Destroy only takes effect at the end of the frame.
		transform.gameObject.SetActive (false);
		GameObject.Destroy (transform.gameObject);
	}
	
	
	private void ClickBtnSure ()
	{
		if (Guide_Model.SystemIsUnlock (SYSTEM_UNLOCK_LIST.NPG_INTENSIFY, false)) {
			UIMain.getInstance ().notifyButtonClick (SYSTEM_UNLOCK_LIST.NPG_INTENSIFY);	
		} else {
			UIMain.getInstance ().notifyButtonClick (SYSTEM_UNLOCK_LIST.NPG_BACKPACK);	
		}
		StartDispear ();
	}
}
