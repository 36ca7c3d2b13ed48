/// <summary>
/// Callback type taking an int type, a long gmId and an int packId, and returning nothing.
/// </summary>
public delegate void AddOneDialog(int type, long gmId, int packId);
