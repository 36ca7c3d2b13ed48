/// <summary>
/// Callback type taking a message string and a showbk flag, and returning nothing.
/// </summary>
public delegate void DisplayPromptOnCenter(string message, bool showbk);
