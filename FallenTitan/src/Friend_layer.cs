/// <summary>
/// Six friend-list layers, numbered zero to five in declared order.
/// </summary>
public enum Friend_layer
{
	KakaoFriend,
	MyFriend,
	NearPlayer,
	Blacklist,
	SearchPlayer,
	AddPlayerlist
}
