/// <summary>
/// One purchase pack of the recharge window.
/// </summary>
public class RechargeInfo
{
    /// <summary>
    /// Product id sent with the payment order; -1 stands for the GToken shop.
    /// </summary>
    public int id;
    public string name;
    public string describe;
    /// <summary>
    /// Price of the pack; ten diamonds per unit.
    /// </summary>
    public float needcost;
    /// <summary>
    /// Sprite of the pack; null falls back to the default icon.
    /// </summary>
    public string iconname;
}
