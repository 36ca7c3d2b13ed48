/// <summary>
/// Results of opening a treasure box besides plain success (0): the items went by mail because
/// the bag was full.
/// </summary>
public enum TreasureBoxOpenResut
{
    TreasureBox_MailSuccess = 1,
}
