/*
 * Drives the seven-surprise tab through a shared CommonActiveUI, found as the sibling named
 * CommonActive when none is assigned. The view is locked for Reward_SevenSurprise while this tab
 * is enabled and unlocked on disable. Each enable reloads the model's current data into SetData,
 * while model updates go through UpdataSevenSurpriseData to UpdataUIShow.
 */
using UnityEngine;

public class SevenSurpriseUI : MonoBehaviour
{
	WonderfulModel model = null;
	public CommonActiveUI comActUI = null;
	private WonderfulActiveData sevenSurprise = null;

	void Awake()
	{
		this.model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Wonderful) as WonderfulModel;
		if(this.model != null)
		{
			this.model.RegisterViewObject("UpdataSevenSurpriseData",gameObject);
			this.sevenSurprise = this.model.CurSevenSurpriseInfo;
		}
		if(this.comActUI == null)
		{
			Transform comActTrans = transform.parent.Find("CommonActive");
			if(comActTrans != null)
			{
				this.comActUI = comActTrans.GetComponent<CommonActiveUI>();
			}
		}
		comActUI.SetLockState(RewardType.Reward_SevenSurprise,true);
	}
	private void UpdataSevenSurpriseData(WonderfulActiveData _sevenSurprise)
	{
		sevenSurprise = _sevenSurprise;
		UpdataTotalChargeData();
	}
	private void UpdataTotalChargeData()
	{
		if(this.comActUI != null)
		{
			this.comActUI.UpdataUIShow(sevenSurprise,RewardType.Reward_SevenSurprise);
		}
	}
	void OnEnable()
	{
		this.sevenSurprise = this.model.CurSevenSurpriseInfo;
		this.comActUI.SetLockState(RewardType.Reward_SevenSurprise,true);
		comActUI.SetData(this.sevenSurprise,RewardType.Reward_SevenSurprise);
	}
	void OnDisable()
	{
		this.comActUI.SetLockState(RewardType.Reward_SevenSurprise,false);
	}
}
