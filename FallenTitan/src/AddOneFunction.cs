/// <summary>
/// Callback type that receives one UnLockSystem value and returns nothing.
/// </summary>
public delegate void AddOneFunction(UnLockSystem unlock);
