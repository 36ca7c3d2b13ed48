/// <summary>
/// 娱乐宝购买档位
/// </summary>
public enum YuXBaoFoundType
{
    //// 未购买
    YuXBao_NotBuy = 0,
    //// 档位1
    YuXBao_type1 = 1,
    //// 档位2
    YuXBao_type2 = 2,
    //// 档位3
    YuXBao_type3 = 3,
}
