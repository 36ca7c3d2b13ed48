/// <summary>
/// Property ids of the common change notifies (GM_Commonint32ChangeNotify.property and its float
/// and LONG64 kin), as Role_BaseInfo.ForChangeValue reads them.
/// </summary>
public enum RoleProperty
{
    Level = 2,
}
