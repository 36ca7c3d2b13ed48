/*
 * Declares a window type deriving from GTWindow with no members of its own.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;
using FallenTitan;

public class FTWindowSmithy : GTWindow
{
}
