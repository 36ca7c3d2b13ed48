// Stands in for NGUI's UIDrawCall: here only its clipping kinds, as the panels name them (nothing is drawn).
public class UIDrawCall
{
	public enum Clipping
	{
		None,
		HardClip,
		AlphaClip,
		SoftClip,
	}
}
