/// <summary>
/// Three members valued 0 to 2, with enBindNever as 0 and thus the default.
/// </summary>
public enum BindMethod
{
    enBindNever,
    enEquipBind,
    enPickBind
}
