/// <summary>
/// Opens the recharge window through the shop model, which checks that recharge is offered.
/// </summary>
public class NewRecharge_Model
{
    public static void OpenRechargeWindow()
    {
        ShopModle shop = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop) as ShopModle;
        if (shop != null)
        {
            shop.OpenChargeView();
        }
    }
}
