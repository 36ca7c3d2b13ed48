using UnityEngine;

/// <summary>
/// The countdown of one growing wish pond tree: the land, its label and when the tree is ripe.
/// </summary>
public class CCountDownTime
{
    public int m_landId;
    public GameObject m_land;
    public UILabel m_label;
    public bool m_isShow;
    /// <summary>
    /// The game time (Time.time seconds) when the tree is ripe.
    /// </summary>
    public int m_leftTime;
    /// <summary>
    /// Seconds until the tree is ripe, as last shown.
    /// </summary>
    public int m_realLeftTime;
}
