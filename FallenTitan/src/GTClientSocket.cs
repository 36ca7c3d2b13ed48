/// <summary>
/// Callback type that takes an FTGameClient and a received GTNetPacket.
/// </summary>
public delegate void OnRecvMessageDelegate(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet);
