/*
 * Fills a ranking window. On start it plays an open sound, registers this object with the Kessen
 * model and asks the model for the rank list. When the reply arrives, recieveRankList clears old
 * rows, shows the player's own rank and clones a template row for each entry, sliding the first
 * six in from the right. closeRankListWindow hides the window and clears the clones using the last
 * received row count.
 */
using UnityEngine;

public class Kessen_WindowHandle : MonoBehaviour
{
	private BaseModel model;
	private UILabel myRankLabel;
	/// <summary>
	/// Row count of the last received list; passed to DestroyClone both before rebuilding and on
	/// close.
	/// </summary>
	private int m_ListCount;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine (AudioManager.singleton ().playEff ("uieffect/OpenWindow.mp3"));
		model = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_Kessen);
		if (null != model) {
			// Registered under the same name as the recieveRankList handler below, and before the
			// request is sent.
			model.RegisterViewObject ("recieveRankList", this.gameObject);
			model.notifyfunction ("requestRankList", null);
		}
		Transform tran = transform.Find ("Panel/Anchor/myrank/label");
		if (null != tran) {
			myRankLabel = tran.GetComponent<UILabel> ();
		}
	}

	void Awake ()
	{
	}

	void closeRankListWindow (GameObject obj)
	{
		StartCoroutine (AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		transform.gameObject.SetActive (false);
		Transform tran = transform.Find ("Panel/Anchor/Panel-Content/rankList/list");
		MathOperation.DestroyClone (tran, m_ListCount);
	}



	private void recieveRankList(PBMessage.GM_TopFightRank pdata)
	{
		Transform tran = transform.Find ("Panel/Anchor/Panel-Content/rankList/list");

		m_ListCount = pdata.rankdata.Count;
		MathOperation.DestroyClone (tran, m_ListCount);
		// A rank of zero or below means the player isn't ranked, so the NotOnTop text replaces
		// rank and score.
		if (pdata.myrank > 0)
		{
			myRankLabel.text = InitLocalize(19) + ": " + pdata.myrank + "          " + InitLocalize(20) + pdata.myrankscore;
		}
		else
		{
			myRankLabel.text = Localization.Localize("Kessen Tip NotOnTop");
		}
		// i counts down while count counts up from 0, so entries are laid out in list order; count
		// is the zero-based row used for the name, offset and effects.
		for (int i = m_ListCount - 1, count = 0; i >= 0; --i, ++count)
		{
			PBMessage.GM_TopFightRankSingle item = pdata.rankdata[count];
			if (count >= m_ListCount)
			{
				break;
			}
			// Clone is named after the template plus the 1-based rank, e.g. "list" at count 2
			// becomes "list3", and moves 76 units down per row, so that row sits 152 below the
			// template.
			Transform tranClone = MathOperation.Clone (tran, string.Join(string.Empty, new string[]{tran.name, (count + 1).ToString()})).transform;
			tranClone.localPosition -= (76*count) * Vector3.up;

			
			UILabel uilaProfession = tranClone.Find ("L_profession").GetComponent<UILabel> ();
			UILabel uilaRank = tranClone.Find ("L_rank").GetComponent<UILabel> ();
			UISprite uissprImg = tranClone.Find ("Img_rank").GetComponent<UISprite> ();
			UILabel uilaName = tranClone.Find ("L_roleName").GetComponent<UILabel> ();
			UILabel uilaServer = tranClone.Find ("L_server").GetComponent<UILabel> ();
			UILabel uilaPoint = tranClone.Find ("L_winpoint").GetComponent<UILabel> ();
			Transform tranDetail = tranClone.Find ("detail");
			if (null != tranDetail)
			{
				tranDetail.gameObject.SetActive(true);
			}
			
		
			string prof =  Localization.Localize("professional " + item.proffession);
			SetLabelText (uilaProfession, prof);

			SetLabelText (uilaRank, (count + 1).ToString());

			// NGUI colour markup: with vipLv 3 the text is "[c]VIP3[-]Name", so only the VIP tag
			// is coloured; at level 0 the tag is never closed and the name takes the colour.
			string nameColor = "["+ColorSet.getColorStr(TxtColor.OrangeYellow) +"]";
			if(item.vipLv > 0)
			{
				nameColor += "VIP"+item.vipLv+"[-]";
			}
			nameColor += item.name;
			SetLabelText (uilaName, nameColor);
			SetLabelText (uilaServer, item.servername);
			SetLabelText (uilaPoint, item.score.ToString());
			// Ranks 1 to 3 show the sprites label_GH_9, 10 and 11 instead of the numeric label.
			if (count < 3) {
				if (null != uissprImg) {
					uissprImg.spriteName = "label_GH_" + (9 + count);
					uissprImg.gameObject.SetActive (true);
				}
				if (null != uilaRank) {
					uilaRank.gameObject.SetActive (false);
				}
			} else {
				if (null != uissprImg) {
					uissprImg.gameObject.SetActive (false);
				}
				if (null != uilaRank) {
					uilaRank.gameObject.SetActive (true);
				}
			}

			// Rows 0 to 5 are pushed 858 units right and passed to Blinds.Begin with their
			// laid-out position and a delay of count*0.05 (row 4: 0.2); row 5 also passes
			// BlindMoveEnd. Later rows are not animated.
			if(count < 5){	
				Vector3 vect = tranClone.localPosition;
				tranClone.localPosition = tranClone.localPosition + 858f * Vector3.right;
				Blinds.Begin(tranClone, count * 0.05f, 0.3f, tranClone.localPosition, vect, null);
			}else if(count == 5){
				Vector3 vect = tranClone.localPosition;
				tranClone.localPosition = tranClone.localPosition + 858f * Vector3.right;
				Blinds.Begin(tranClone, count * 0.05f, 0.3f, tranClone.localPosition, vect, BlindMoveEnd);
			}
				
		}
		
	}
	void BlindMoveEnd(UITweener tweener){
	
	}
	
	/// <summary>
	/// Null-tolerant so a child missing from the row template doesn't stop the rest of the row.
	/// </summary>
	private void SetLabelText(UILabel label, string text)
	{
		if (null == label)
		{
			return;
		}
		label.text = text;
	}
	//查找本地化文字
	private string InitLocalize(int num)
	{
		// Builds keys such as "topfight result 19" for the own-rank caption.
		return Localization.Localize("topfight result " + num);
	}
}
