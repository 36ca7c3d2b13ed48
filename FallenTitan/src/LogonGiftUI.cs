/*
 * Drives the login-gift tab through a shared CommonActiveUI, found as the sibling named
 * CommonActive when none is assigned. The view is locked for Wonderful_Login while this tab is
 * enabled and unlocked on disable. Each enable reloads the model's current login gift into
 * SetData, while model updates go through UpdataLogonGiftData to UpdataUIShow.
 */
using UnityEngine;

public class LogonGiftUI : MonoBehaviour
{
	//数据
	WonderfulModel model = null;
	WonderfulActiveData logonGiftData = null;
	//公用部分
	public CommonActiveUI comActUI = null;

	void Awake()
	{
		this.model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Wonderful) as WonderfulModel;
		if(this.model != null)
		{
			this.model.RegisterViewObject("UpdataLogonGiftData",gameObject);
			this.logonGiftData = this.model.CurLogonGift;
		}
		if(this.comActUI == null)
		{
			Transform comActTrans = transform.parent.Find("CommonActive");
			if(comActTrans != null)
			{
				this.comActUI = comActTrans.GetComponent<CommonActiveUI>();
			}
		}
		comActUI.SetLockState(RewardType.Wonderful_Login,true);
	}
	// Use this for initialization
	void Start ()
	{

	}
	private void UpdataLogonGiftData(WonderfulActiveData _logonGiftData)
	{
		logonGiftData = _logonGiftData;
		UpdataTotalChargeData();
	}
	private void UpdataTotalChargeData()
	{
		if(this.comActUI != null)
		{
			this.comActUI.UpdataUIShow(logonGiftData,RewardType.Wonderful_Login);
		}
	}
	void OnEnable()
	{
		this.logonGiftData = this.model.CurLogonGift;
		this.comActUI.SetLockState(RewardType.Wonderful_Login,true);
		comActUI.SetData(logonGiftData,RewardType.Wonderful_Login);
	}
	void OnDisable()
	{
		this.comActUI.SetLockState(RewardType.Wonderful_Login,false);
	}
}
