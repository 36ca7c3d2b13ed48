/*
 * Holds two delegate slots, reached through a lazily created shared instance. The dialog slot is
 * filled through RegisterOneMessage, and the two notifyOneMessage overloads forward to their slot
 * or do nothing when it is empty.
 */
using FallenTitan;
using UnityEngine;

public class AquireGoodsMessage
{
	public AddOneDialog oneDialog;

	public AddSuccessDialog successDialog;

	private static AquireGoodsMessage aquireGoods;

	public static AquireGoodsMessage GetInterface()
	{
		if (AquireGoodsMessage.aquireGoods == null)
		{
			AquireGoodsMessage.aquireGoods = new AquireGoodsMessage();
		}
		return AquireGoodsMessage.aquireGoods;
	}

	public void RegisterOneMessage(AddOneDialog one)
	{
		// Clearing the slot before `+=` turns registration into replacement, so at most one dialog
		// handler is held at a time.
		if (this.oneDialog != null)
		{
			this.oneDialog = null;
		}
		this.oneDialog += one;
	}

	public void notifyOneMessage(int type, long gmId, int packId)
	{
		if (this.oneDialog == null)
		{
			return;
		}
		this.oneDialog(type, gmId, packId);
	}

	/// <summary>
	/// This overload uses `successDialog`, which is only set by assigning the public field
	/// directly.
	/// </summary>
	public void notifyOneMessage(Achievement_Detail m_detail)
	{
		if (this.successDialog == null)
		{
			return;
		}
		this.successDialog(m_detail);
	}
}
