/// <summary>
/// Callback type taking a name string and an is_show flag, and returning nothing.
/// </summary>
public delegate void DisplayMainEffect(string name, bool is_show);
