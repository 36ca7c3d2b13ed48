/// <summary>
/// The list of players to invite into the team: friends, or else guild members.
/// </summary>
public class teamInvideListWindow : GTWindow
{
    public bool bShowFriend = true;
}
