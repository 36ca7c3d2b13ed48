/*
 * Every frame, shows or hides each child of target by position along one axis. A child's position
 * is the drag panel's local offset plus target's plus its own, and the child stays active only
 * while that sum lies strictly between minpos and maxpos. Start falls back to this transform for
 * target and looks for a UIDraggablePanel in its parents. If no panel is found, the mode becomes
 * none and no child is touched.
 */
using UnityEngine;

public class DragpanelChildControll : MonoBehaviour {

	public Transform target;
	public Transform Dragpanel;

	public enum Dragtype{
		none,
		horizontal,
		vertical
	}
	
	public Dragtype m_Dragtype = Dragtype.vertical;
	
	public float maxpos = 1000;
	public float minpos = -1000;
	/// <summary>
	/// An empty value means no child is skipped; otherwise children with exactly this name are left
	/// in whatever active state they have.
	/// </summary>
	public string IngnoreName = string.Empty;


	void Start () {

		if (target == null) {
			target = transform;
		}

		if (Dragpanel == null) {
			UIDraggablePanel panel = NGUITools.FindInParents<UIDraggablePanel>(target.gameObject);
			if (panel != null) {
				Dragpanel = panel.transform;
			}
			else{
				// With none, RefreshItemsState returns at once every frame, so no child is ever
				// shown or hidden.
				m_Dragtype = Dragtype.none;
			}
		}
	}

	void Update () {

		RefreshItemsState();
	}

	void RefreshItemsState(){

		if (m_Dragtype == Dragtype.none) {
			return;
		}

		if (m_Dragtype == Dragtype.horizontal) {
			CompareItemsPosByX();
		}
		else{
			CompareItemsPosByY();
		}
	}

	void CompareItemsPosByX(){

		// Example: panel x 100, target x 0, child x 950 gives 1050, which is not below maxpos
		// 1000, so the child is hidden.
		float panel_x = Dragpanel.localPosition.x + target.localPosition.x;
		for (int i = 0; i < target.childCount; i++) {
			Transform item =  target.GetChild(i);
			if(item == null){continue;}

			if(item.name == IngnoreName && IngnoreName!= string.Empty){continue;}

			float item_x = panel_x + item.localPosition.x;
			if(item_x > minpos && item_x < maxpos){

				if(!item.gameObject.activeSelf){
					item.gameObject.SetActive(true);
				}
			}else
			{
				if(item.gameObject.activeSelf){
					item.gameObject.SetActive(false);
				}
			}
		}
	}
	
	void CompareItemsPosByY(){

		float panel_y = Dragpanel.localPosition.y + target.localPosition.y;
		for (int i = 0; i < target.childCount; i++) {
			Transform item =  target.GetChild(i);
			if(item == null){continue;}
			
			if(item.name == IngnoreName && IngnoreName != string.Empty){continue;}

			float item_y = panel_y + item.localPosition.y;
			if(item_y > minpos && item_y < maxpos){
				// Unlike the horizontal pass, SetActive is called every frame whether or not the
				// state changes.
				item.gameObject.SetActive(true);
			}else
			{
				item.gameObject.SetActive(false);
			}
		}
	}
}
