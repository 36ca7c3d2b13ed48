/// <summary>
/// Five members valued 0 to 4 in declaration order, with enYiLueTe as the default.
/// </summary>
public enum BlessAngelEnum
{
    enYiLueTe,
    enQiQi,
    enSaiKeFeiLi,
    enLuXinDa,
    enSaiLaNvShen
}
