/*
 * Shows the total-charge reward through a shared CommonActive panel. It reads the data from the
 * wonderful model in Awake and again on every OnEnable. The panel's Reward_TotalCharge lock is set
 * while this object is enabled and released in OnDisable.
 */
using UnityEngine;

public class TotalChargeUI : MonoBehaviour
{
    WonderfulModel model;
    public CommonActiveUI comActUI;
    WonderfulActiveData totalChargeData;

    void Awake()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Wonderful) as WonderfulModel;
        if (model != null)
        {
            model.RegisterViewObject("UpdataTotalChargeData", gameObject);
            totalChargeData = model.CurTotalChargeInfo;
        }
        if (comActUI == null)
        {
            // If nothing is assigned in the Inspector, the panel must be a sibling object named
            // "CommonActive".
            Transform trans = transform.parent.Find("CommonActive");
            if (trans != null)
            {
                comActUI = trans.GetComponent<CommonActiveUI>();
            }
        }
        comActUI.SetLockState(RewardType.Reward_TotalCharge, true);
    }

    void Start()
    {
    }

    /// <summary>
    /// Its name matches the string registered with the model in Awake; it caches the pushed data,
    /// then redraws.
    /// </summary>
    void UpdataTotalChargeData(WonderfulActiveData _totalChargeData)
    {
        totalChargeData = _totalChargeData;
        UpdataTotalChargeData();
    }

    void UpdataTotalChargeData()
    {
        if (comActUI != null)
        {
            comActUI.UpdataUIShow(totalChargeData, RewardType.Reward_TotalCharge);
        }
    }

    void OnEnable()
    {
        totalChargeData = model.CurTotalChargeInfo;
        comActUI.SetLockState(RewardType.Reward_TotalCharge, true);
        comActUI.SetData(totalChargeData, RewardType.Reward_TotalCharge);
    }

    void OnDisable()
    {
        comActUI.SetLockState(RewardType.Reward_TotalCharge, false);
    }

}
