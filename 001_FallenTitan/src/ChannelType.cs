public enum ChannelType
{
    Comprehensive,
    Team,
    Privates,
    Society,
    System,
    Word
}
