/// <summary>
/// Four button kinds, valued 0 to 3 in the order written.
/// </summary>
public enum ActivityButton
{
    AB_enter,
    AB_get,
    AB_null,
    AB_join
}
