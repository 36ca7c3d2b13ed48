/*
 * Runs the end-of-battle summary panel: a win or loss banner, localized titles, one cloned row per
 * entry in Larful_model.LarfulResult, and a 60-second countdown that returns the player to the
 * city. Init must be called before Start for the banner to reflect the outcome; without it the
 * field stays false. Update counts whole seconds, and LittleBackTimeCount shows each value, then
 * calls ReturnCity once the count passes zero.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;

public class UI_LarfulAccount: MonoBehaviour {
	private float m_current_time;
	private int currentTime;
	private Transform panelTrans;
	private UILabel timeLabel;
	private bool result;
	public void Init(bool result) {
		this.result = result;
	}

	// Use this for initialization
	void Start () {
		currentTime = 60;
		panelTrans = this.transform.Find ("Camera/Anchor/Panel");

		Transform state = panelTrans.Find ("background/State");
		if (state != null) {
			UISprite sprite = state.GetComponent<UISprite>();
			sprite.spriteName = result?"label_ZDJG_1":"label_ZDJG_2";
			sprite.MakePixelPerfect();
			sprite.enabled = true;
		}

		timeLabel = FTFunctionClass.ChangeLabeText (panelTrans, "MainTips/return/Label1", currentTime.ToString ());
		FTFunctionClass.ChangeLabeText (panelTrans, "MainTips/return/Label2", Localization.Localize ("larful return city2"));
		ChineseParse ();

		Larful_model model = (Larful_model)ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_Larful);
		if (model != null) {
			// This local result is the network pack and shadows the bool field for the rest of the
			// block.
			GM_LoverResultPack result = model.LarfulResult;
			List<GM_LoverResult> ls = result.result;
			if (ls == null || ls.Count == 0)
				return;

			Transform prefab = panelTrans.Find ("Panel/offset/item");
			for (int i = 0; i < ls.Count; ++i) {
				GameObject item = MathOperation.Clone (prefab, prefab.parent);
				// Each clone moves 95 units per index down from where it starts, so row 0 stays
				// put and row 2 moves 190 down.
				item.transform.localPosition -= 95 * i * Vector3.up;
				ShowLarfulRank current = item.AddComponent<ShowLarfulRank>();
				current.SingleResult (ls[i]);
			}
		}
	}

	private void ChineseParse() {
		Transform titles = panelTrans.Find ("Titles");
		FTFunctionClass.ChangeLabeText (titles, "Label1", Localization.Localize ("larful title1"));
		FTFunctionClass.ChangeLabeText (titles, "Label2", Localization.Localize ("larful title2"));
		FTFunctionClass.ChangeLabeText (titles, "Label3", Localization.Localize ("larful title3"));
		FTFunctionClass.ChangeLabeText (titles, "Label4", Localization.Localize ("larful title4"));
		FTFunctionClass.ChangeLabeText (titles, "Label5", Localization.Localize ("larful title5"));
		FTFunctionClass.ChangeLabeText (titles, "Label6", Localization.Localize ("larful title6"));
		FTFunctionClass.ChangeLabeText (titles, "Label7", Localization.Localize ("larful title7"));
		FTFunctionClass.ChangeLabeText (titles.parent, "Btn_return/Label", Localization.Localize ("larful return city"));
	}
	
	// Update is called once per frame
	void Update () {
		m_current_time += Time.deltaTime;
		// Resetting to zero instead of subtracting one drops any overshoot, so each tick can run
		// slightly longer than a second.
		if (m_current_time >= 1.0f) {
			m_current_time = 0.0f;
			currentTime --;
			LittleBackTimeCount();
		}
	}

	void LittleBackTimeCount() {
		// The label counts 60 down to 0, and the return fires on the tick that reaches -1, about
		// 61 seconds after Start.
		if (currentTime >= 0) {
			timeLabel.text = currentTime.ToString();
		} else {
			//返回设定
			FTCharacterManager.GetManager().ReturnCity(false);
		}
	}

	/// <summary>
	/// Same return as when the countdown expires.
	/// </summary>
	void ClickReturnBtn(GameObject go) {
		FTCharacterManager.GetManager().ReturnCity(false);
	}
}
