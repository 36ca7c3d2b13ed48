/// <summary>
/// MailDefault sits at -100, well apart from the 0 to 4 result codes.
/// </summary>
public enum mailDeleteResult
{
    MailDefault = -100,
    MailDeleteSuccess = 0,
    MailDeleteUnSuccess=1,
    MailUnread=2,
    MailHasAttachmet = 3,
    MailNotExist = 4,
}
