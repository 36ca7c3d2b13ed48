/*
 * Two field-only data classes with no logic: one describes a bag item and its result fields, one
 * holds compose ids.
 */
using UnityEngine;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class GoodsInfo
{
    public long Gmid;
    public int typeid;
    public int grid;
    public int packid;
    public string second_result;
    public int m_result;
    public int count;
}

public class GemComposeInfo
{
    public int left_id;
    public int right_id;
    public int toolsid;
    public int Newgem;
}
