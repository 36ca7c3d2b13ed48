/// <summary>
/// A connection's state callbacks (FTGameClient.NetStateListner) and the listeners' own hooks.
/// </summary>
public delegate void NetWorkHandFun();
