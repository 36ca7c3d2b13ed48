/*
 * Declares FTWindowTrade, a GTWindow subclass that adds no members.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;

public class FTWindowTrade : GTWindow
{
}
