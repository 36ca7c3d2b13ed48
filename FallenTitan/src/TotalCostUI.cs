/*
 * Shows the total-cost reward through the shared CommonActive panel. It takes CurTotalCostInfo
 * from the wonderful model in Awake and on each OnEnable, and holds the panel's
 * Wonderful_TotalCost lock only while this object is enabled.
 */
using UnityEngine;

public class TotalCostUI : MonoBehaviour
{
    WonderfulModel model;
    public CommonActiveUI comActUI;
    WonderfulActiveData totalCostData;

    void Awake()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Wonderful) as WonderfulModel;
        if (model != null)
        {
            model.RegisterViewObject("UpdataTotalCostData", gameObject);
            totalCostData = model.CurTotalCostInfo;
        }

        if (comActUI == null)
        {
            Transform trans = transform.parent.Find("CommonActive");
            if ( trans != null )
            {
                comActUI = trans.GetComponent<CommonActiveUI>();
            }
        }

        comActUI.SetLockState(RewardType.Wonderful_TotalCost, true);
    }
	
	void Start () 
    {
	
	}

    /// <summary>
    /// Its name matches the string registered in Awake; the parameterless redraw below sends
    /// totalCostData with Wonderful_TotalCost.
    /// </summary>
    void UpdataTotalCostData(WonderfulActiveData _totalCostData)
    {
        totalCostData = _totalCostData;
        UpdataTotalChargeData();
    }

    void UpdataTotalChargeData()
    {
        if (comActUI != null)
        {
            comActUI.UpdataUIShow(totalCostData, RewardType.Wonderful_TotalCost);
        }
    }

    void OnEnable()
    {
        // Unity has already run Awake, so model and comActUI are set; reloading here shows the
        // model's current value rather than only the last pushed one.
        totalCostData = model.CurTotalCostInfo;
        comActUI.SetLockState(RewardType.Wonderful_TotalCost, true);
        comActUI.SetData(totalCostData, RewardType.Wonderful_TotalCost);
    }

    void OnDisable()
    {
        comActUI.SetLockState(RewardType.Wonderful_TotalCost, false);
    }
}
