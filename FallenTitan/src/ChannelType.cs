/// <summary>
/// Six members valued 0 to 5, plus SpeakingHorn, an alias that carries the same value as Word.
/// </summary>
public enum ChannelType
{
    Comprehensive,
    Team,
    Privates,
    Society,
    System,
    Word,
    // Wire channel 6, the loudspeaker, under the name the chat input gives it.
    SpeakingHorn = Word
}
