/// <summary>
/// Holds one result value, ModuleClose, set explicitly to the integer 7.
/// </summary>
public enum sevenResult
{
    //// 功能未开放
    ModuleClose = 7,
}
