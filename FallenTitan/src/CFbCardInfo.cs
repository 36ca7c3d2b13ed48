/*
 * Pairs one card's server record with a flipped flag; Clone is shallow.
 */
using PBMessage;

public class CFbCardInfo
{
	public GM_CardInfo m_card_info = null;
	public bool m_is_flop = false;
	public CFbCardInfo()
	{
		
	}

	public CFbCardInfo Clone()
	{
		return (CFbCardInfo)this.MemberwiseClone();
	}
}
