namespace ZalveFen
{
    /// <summary>
    /// Called by xConnect when a connection is made or lost.
    /// </summary>
    public delegate void HandConnectFunction();
}
