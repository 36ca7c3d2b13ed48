/*
 * Holds a reward object with a box id and a position, exposed as read-write properties without
 * checks.
 */
using ZalveFen;
using FallenTitan;
using PBMessage;
using UnityEngine;

public class DiJingShopGood
{
    private RewardObj ro;
    private int boxId;
    private int pos;
    public RewardObj Ro
    {
        get { return ro; }
        set { ro = value; }
    }
    public int BoxId
    {
        get { return boxId; }
        set { boxId = value; }
    }
    public int Pos 
    {
        get { return pos; }
        set { pos = value; }
    }
}
