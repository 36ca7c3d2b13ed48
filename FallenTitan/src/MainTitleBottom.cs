/*
 * Shows the current relics floor in a localized title, keeps the panel fully visible for four
 * seconds, then fades its alpha to zero over two seconds and deactivates the object.
 */
using UnityEngine;

public class MainTitleBottom : MonoBehaviour {

	bool now_start;
	// Use this for initialization
	void Start () {

		now_start = true;
		m_current_time = 0.0f;
		m_show_time = 4.0f;
		m_alpha_time = 2.0f;
		panel = this.transform.Find("Panel").GetComponent<UIPanel>(); 
		//设置当前的层数
		int chooseNum = RelicsModel.currentFloor;
		UILabel title =  panel.transform.Find("title").GetComponent<UILabel>();
		title.text = System.String.Format(Localization.Localize("Relics words 14"), chooseNum);
	}

	void FixedUpdate() {
		if (now_start) {
			m_current_time += Time.deltaTime;
			if(m_current_time>=m_show_time)
			{
				// Alpha drops by 1 every m_alpha_time seconds, so a fully visible panel fades out
				// in 2 seconds.
				panel.alpha -= (Time.deltaTime) / m_alpha_time;
				if(panel.alpha<=0)
				{
					//好了
					m_current_time = 0.0f;
					now_start = false;
					this.gameObject.SetActive(false);
				}
			}
		}		
    }

	float m_current_time;
	float m_show_time;
	float m_alpha_time;
	UIPanel panel;
}
