/// <summary>
/// Callback type receiving an int array and returning nothing.
/// </summary>
public delegate void DisplayDurability(int[] nums);
