/*
 * Main mail window; it adds nothing to GTWindow.
 */
using UnityEngine;

using ZalveFen;
using FallenTitan;

public class FTWindowEmail : GTWindow 
{	
}
