/*
 * Plain holder of one player's VIP status. The GM_VIP constructor copies each field of the
 * message, while the empty constructor leaves all fields at their defaults (level 0, not VIP).
 */
using UnityEngine;
using PBMessage;

/// <summary>
/// player vip数据
/// </summary>
public class PlayerVip{
    public bool m_isvip; //是否是vip
    public uint m_playerid;
    public uint m_vipexp;
    public uint m_viplv;
    public uint m_onedaycharge;
    public uint m_onedaygrow; 
    public int m_viplifetime; // vip截至
    public bool m_isexpired;
    public bool m_isupgrade;

    public PlayerVip() { }

    public PlayerVip(GM_VIP vip)
    {
        this.m_isvip = vip.isvip;
        this.m_playerid = vip.playerid;
        this.m_vipexp = vip.vipexp;
        this.m_viplv = vip.viplv;
        this.m_onedaycharge = vip.onedaycharge;
        this.m_onedaygrow = vip.onedaygrow;
        this.m_viplifetime = (int)vip.viplifetime;
        this.m_isexpired = vip.isexpired;
        this.m_isupgrade = vip.isupgrade;
    }
}
