/*
 * Keeps one lazily created TopFightManage, returned by GetInterface, which holds the
 * is_Topright_Fb flag.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;
using FallenTitan;


public class TopFightManage
{
    public bool is_Topright_Fb;
    static TopFightManage guide;

    public static TopFightManage GetInterface()
    {
        if (guide == null) { guide = new TopFightManage(); }
        return guide;
    }
}
