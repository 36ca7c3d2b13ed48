/// <summary>
/// Callback type taking a name string, an int roleId and an int vip_lv, and returning nothing.
/// </summary>
public delegate void DisPlayPlayerFunction(string name, int roleId, int vip_lv);
