/*
 * A dialog type with no members of its own; everything comes from GTDialog.
 */
using UnityEngine;
using ZalveFen;

public class DialogeNoGold : GTDialog 
{
}
