/*
 * Exposes fixed static feature switches: the shadow and defense flags read false, lightmap, fog
 * and recharge read true, and the login flag is a settable field that starts true.
 */
using UnityEngine;
using ZalveFen;
class EffectFilter
{
    public static bool IsDuoKuLogin=true;

    public static bool useRealtimeShadow
    {
        get
        {
            return false;
        }
    }

    public static bool loadlightmap
    {
        get
        {
            return true;
        }
    }
    public static bool useFog
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// 充值功能
    /// </summary>
    public static bool hasRecharge
    {
        get
        {
            return true;
        }
    }

    public static bool IsDefanse
    {
        get
        {
            return false;
        }
    }
}
