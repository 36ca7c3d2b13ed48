/// <summary>
/// Result codes with explicit values 0, 1, 3, 4 and 5, so value 2 has no named member.
/// </summary>
public enum AppStoreVerifyResult
{
    ASR_SUCCESS,
    ASR_HasPay = 1,
    ASR_ErrorPlayer = 3,
    ASR_ErrorOrder = 4,
    ASR_ErrorProductID = 5
}
