namespace ZalveFen
{
    /// <summary>
    /// The global Helper under the name that the ZalveFen files write.
    /// </summary>
    public class Helper : global::Helper
    {
    }
}
