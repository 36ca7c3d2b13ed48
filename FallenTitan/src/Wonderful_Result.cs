/// <summary>
/// Result codes run from one to ten; none is zero, so a default-initialized value matches no
/// member.
/// </summary>
public enum Wonderful_Result
{
    Wonderful_Success = 1,
    Wonderful_Error = 2,
    Wonderful_Bagfull = 3,
    Wonderful_SignHad = 4,//- 已抢8888神佑   票
    Wonderful_Gearfull = 5,
    Wonderful_LessLevel = 6,
    Wonderful_HadHero = 7,
    Wonderful_LessDiamond = 8,//- 没有足够的钻石
    WonderfulR_SevenHad = 9,
    WonderfulR_NotGiftbag = 10,//- 没有可以领取的七日礼包
}
