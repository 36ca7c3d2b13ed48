/// <summary>
/// Enums for fashion items: their section, wearing position and class, and the result codes for
/// compose, decompose and sell attempts. In each result enum the success value is zero.
/// </summary>
public enum FashionSection
{
	enFashionNone,
	enFashionFestival,
	enFashionNormal,
	enFashionAdvanced,
	enFashionRare
}
public enum FashionPosition
{
	enFashionHead,
	enFashionUp,
	enFashionDown,
	enFashionWeapon,
	/// <summary>
	/// Equals 4, the count of the positions listed above it.
	/// </summary>
	enFashionCount
}
public enum FashionClass
{
	enFashionClassA,
	enFashionClassB,
	enFashionClassC
}
/// <summary>
/// Both failure enums end in an exception code, distinct from ordinary refusals.
/// </summary>
public enum FashionComposeResult
{
	EFasCom_Success,
	EFasCom_NoComposer,
	EFasCom_NoFashion,
	EFasCom_Unable,
	EFasCom_NeedFreeFashion,
	EFasCom_NeedFreeGrid,
	EFasCom_Exception
}
public enum FashionDecomposeResult
{
	EFDec_Success,
	EFDec_NoFashion,
	EFDec_NotFashion,
	EFDec_Unable,
	EFDec_NeedFreeGrid,
	EFDec_NotFreeFashion,
	EFDec_Exception
}
public enum FashionSellResult
{
	EFSell_Success,
	EFSell_NotExist,
	EFSell_NotFashion
}
