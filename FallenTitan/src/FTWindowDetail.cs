/*
 * Empty GTWindow type passed when the mark detail window is opened.
 */
using FallenTitan;
using ZalveFen;
using PBMessage;
using UnityEngine;

/// <summary>
/// 所有界面
/// </summary>
public class FTWindowDetail : GTWindow
{
	public FTWindowDetail()
	{
		
	}
};
