/// <summary>
/// Callback type receiving one Achievement_Detail value and returning nothing.
/// </summary>
public delegate void AddSuccessDialog(Achievement_Detail m_detail);
