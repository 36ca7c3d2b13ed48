/// <summary>
/// The items an equipment resolve yields: its gold (the reinforce part, type_forging.resolve)
/// comes as silver, its refine part (type_equip_refine.resolvenum) as equipment essence.
/// </summary>
public class EquipResolveConfigProvider
{
    public const int METALID = (int)StableGoodsId.Silver;
    public const int STARID = (int)StableGoodsId.EquipEssence;
}
