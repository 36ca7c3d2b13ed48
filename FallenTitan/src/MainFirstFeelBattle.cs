/*
 * Runs the on-screen tutorial for the first-feel battle. Start hides the listed objects and both
 * buttons, registers with the FirstFeelBattle when that battle type is active, then shows step 0.
 * The battle then drives showStep: step 2 reveals the attack button and step 7 the skill button,
 * each with a guide pointer, step 8 closes the guide, and each step sets the hint text.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainFirstFeelBattle : MonoBehaviour {
    public Transform m_Parent;
    Transform m_JoyStick=null;

	public List<GameObject> m_HideObjs;

	public GameObject m_Skill1;
	public GameObject m_AttackBtn;

    public GameObject m_HintObj;
    public UILabel m_HintLabel;
	void Start () {
		if(m_Parent != null){
			Transform ntr = m_Parent.parent;
			if(ntr != null ){
				// Looked up under the parent of m_Parent; if it stays null, step 0 shows no guide
				// pointer.
				m_JoyStick = ntr.Find("Fixed/direction/joystick_brack");
			}
		}
		if(m_HideObjs.Count != 0){
			for(int i = 0 ; i != m_HideObjs.Count ; i++){
				m_HideObjs[i].SetActive(false);
			}
		}
		if(m_Skill1 != null){
			m_Skill1.SetActive(false);
		}
		if(m_AttackBtn != null){
			m_AttackBtn.SetActive(false);
		}
		// The cast to FirstFeelBattle is only reached when the running battle's type is
		// BATTLE_FIRST_FEEL.
		if(BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_FIRST_FEEL)
		{
			(BattleBase.singleton() as FirstFeelBattle).registerUiManager(this);
		}
		showStep(0);
	}
	public void showStep(int step){
		if(step == 0 && m_JoyStick != null){
			GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_MAX,m_JoyStick,new Vector3(-256,0,-100));
		}else if(step == 2){
			if(m_AttackBtn != null){
				m_AttackBtn.SetActive(true);
				GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_MAX,m_AttackBtn.transform,new Vector3(-304,90,-100),true);
			}
		}else if(step == 7){
			if(m_Skill1 != null){
				m_Skill1.SetActive(true);
				GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_MAX,m_Skill1.transform,new Vector3(-256,0,-100),true);
			}
		}else if( step == 8){
			GuideManage.GetInterface().CloseGuide();
		}
		labelShow( step );
	}

    public void labelShow( int step )
    {
        if (m_HintLabel != null)
        {
            // The key is the prefix plus the step number, e.g. step 7 reads "guideFB_Text 7".
            m_HintLabel.text = Localization.Localize("guideFB_Text " + step);
        }
    }
}
