/// <summary>
/// Which window the role scene opens: the role list, or role creation when the account has no
/// role yet. LoginCount opens none.
/// </summary>
public enum TypeLoginRole
{
    LoginSelectRole = 0,
    LoginCreateRole = 1,
    LoginCount = 2,
}
