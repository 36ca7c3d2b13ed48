/// <summary>
/// Two-value enum: enExtraSmithy is zero and enExtraAppend is one.
/// </summary>
public enum ExtraDataType
{
	enExtraSmithy,
	enExtraAppend
}
