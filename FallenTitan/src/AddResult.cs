/// <summary>
/// Twelve result codes valued 0 to 11 in declaration order, with Success as 0, so it is also the
/// default value.
/// </summary>
public enum AddResult
{
    Success,
    InMyBlackList,
    InOtherBlackList,
    AlreadyAdd,
    AddSelf,
    SelfMaxFriendCount,
    OtherMaxFriendCount,
    MaxBlackCount,
    FriendModuleLose,
    OtherAlreadyAdd,
    AddBlackSuccess,
    AlreadyMyFriend
}
