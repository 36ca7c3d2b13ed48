/// <summary>
/// Callback type taking a SYSTEM_UNLOCK_LIST value and an is_show flag, and returning nothing.
/// </summary>
public delegate void DisplayMenuEffect(SYSTEM_UNLOCK_LIST type, bool is_show);
