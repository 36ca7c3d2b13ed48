/*
 * Declares a window type deriving from GTWindow with no members of its own.
 */
using ZalveFen;
using UnityEngine;
using PBMessage;
public class FTWindowGuide : GTWindow
{
}
