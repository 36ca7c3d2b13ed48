/// <summary>
/// Parameterless void delegate; any method taking no arguments and returning nothing fits it.
/// </summary>
public delegate void updateTriedUI();
