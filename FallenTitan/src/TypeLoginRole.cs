/// <summary>
/// Which window the role scene opens first: create a role, or pick one; LoginCount means none
/// was chosen yet.
/// </summary>
public enum TypeLoginRole
{
    LoginCreateRole,
    LoginSelectRole,
    LoginCount,
}
