/// <summary>
/// What one piece of a chat line shows: plain text, a face, a clickable name or an item icon.
/// </summary>
public enum TextType
{
    None,
    Face,
    Select,
    Icon,
}
