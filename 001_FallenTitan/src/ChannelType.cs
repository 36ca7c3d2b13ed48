public enum ChannelType
{
    Comprehensive,
    Team,
    Privates,
    Society,
    System,
    Word,
    // The loudspeaker: what is typed in the comprehensive channel goes out on the world channel.
    SpeakingHorn = Word
}
