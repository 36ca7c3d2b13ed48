/*
 * Feeds the daily-charge activity data from the WonderfulModel into the shared CommonActiveUI and
 * controls that type's lock flag. Enabling this object shows the daily-charge data, and disabling
 * it clears the flag so the shared panel can switch to another type or hide.
 */
using UnityEngine;
public class DailyChargeUI : MonoBehaviour
{
    WonderfulModel model;
    public CommonActiveUI comActUI;

    WonderfulActiveData dayChargeData;
    void Awake()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Wonderful) as WonderfulModel;

        if (model != null)
        {
            model.RegisterViewObject("UpdataDayChargeData", this.gameObject);
            dayChargeData = model.CurDayCharge;
        }
        if (comActUI == null)
        {
            // Falls back to a sibling named CommonActive when no panel was assigned in the
            // inspector.
            Transform getTrans = transform.parent.Find("CommonActive");
            if (getTrans != null)
            {
                comActUI = getTrans.GetComponent<CommonActiveUI>();
            }
        }
        comActUI.SetLockState(RewardType.Wonderful_DayCharge, true);
         
    }

    void Start()
    {
    }
    void UpdataDayChargeData(WonderfulActiveData _dayChargeData)
    {
        dayChargeData = _dayChargeData;
        // Despite its name, this pushes the daily-charge data, using UpdataUIShow so the scroll
        // position is kept.
        UpdataTotalChargeData();
    }

    void UpdataTotalChargeData()
    {
        if (comActUI != null)
        {
            comActUI.UpdataUIShow(dayChargeData, RewardType.Wonderful_DayCharge);
        }
    }

    void OnEnable()
    {
        // Re-reads the model on each enable. The flag is set before SetData, so CommonActiveUI has
        // daily charge chosen when it redraws.
        dayChargeData = model.CurDayCharge;
        comActUI.SetLockState(RewardType.Wonderful_DayCharge, true);
        comActUI.SetData(dayChargeData, RewardType.Wonderful_DayCharge);
    }
    void OnDisable()
    {
        comActUI.SetLockState(RewardType.Wonderful_DayCharge, false);
    }

}
