using UnityEngine;
#region Shop_layer
/// <summary>
/// Implicit values run from Weapon = 0 to Beginning_pocket_tank = 25; 26-29 are unused.
/// </summary>
public enum Shop_layer
{
    Weapon,//武器
    Upper_body_armor,//上身盔甲
    Shoulder_armor,//肩部盔甲
    Bottoms_armor,//下身盔甲
    Foot_armor,//足部盔甲
    Waist_armor,//腰部盔甲
    Rings,//戒指
    Bracelet,//手镯
    Necklace,//项链
    Auxiliary_equipment,//辅助装备
    Philosopher_Stone,//魔法石

    Title,//称号

    Fire_element_pocket_tank,//火元素口袋罐
    Earth_element_pocket_tank,//地元素口袋罐
    Mizumoto_element_pocket_tank,//水元素口袋罐
    Gas_element_pocket_tank,//气元素口袋罐
    Ether_pocket_tank,//以太口袋罐
    Prophet_pocket_tank,//先知口袋罐
    Precious_fire_element_pocket_tank,//珍贵的火元素口袋罐
    Precious_earth_element_pocket_tank,//珍贵的地元素口袋罐
    Precious_mizumoto_element_pocket_tank,//珍贵的水元素口袋罐
    Precious_gas_element_pocket_tank,//珍贵的气元素口袋罐
    Precious_ether_pocket_tank,//珍贵的以太口袋罐
    Mysterious_pocket_tank,//神秘的口袋罐
    Old_pocket_tank,//古旧的口袋罐
    Beginning_pocket_tank,//初始的口袋罐

    /// <summary>
    /// Numbering restarts at 30, so the members after it are 31..44 (Repo = 44). Adding members
    /// above this line shifts nothing below it, but a fifth addition would reach 30 and duplicate
    /// HP_Pharmacy.
    /// </summary>
    HP_Pharmacy = 30,//HP药剂
    MP_harmacy,//MP药剂
    BUFF_Pharmacy,//BUFF药剂
    State_Pharmacy,//状态药剂

    Somberness,//黯碎片
    Shine,//光碎片
    Warrior,//战碎片
    Master,//大师碎片
    Sagittary,//弓箭碎片
    Believer,//信徒碎片
    Gemstone,//宝石碎片
    Synthesizer,//合成器碎片

    Debris,//石碎片
    Poketpot,//口袋罐
    Repo//杂物碎片
}
#endregion
