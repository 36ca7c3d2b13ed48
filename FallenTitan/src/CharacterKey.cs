/// <summary>
/// A character's identity in the scene: its id together with its type, so a player and a monster
/// sharing an id stay apart.
/// </summary>
public class CharacterKey
{
    public int id;
    public CharacterType type;

    public CharacterKey(int id, int type)
    {
        this.id = id;
        this.type = (CharacterType)type;
    }

    public CharacterKey(Character ch)
    {
        id = ch.id;
        type = ch.type;
    }

    public override bool Equals(object obj)
    {
        CharacterKey other = obj as CharacterKey;
        if ((object)other == null)
        {
            return false;
        }
        return id == other.id && type == other.type;
    }

    public override int GetHashCode()
    {
        return id * 31 + (int)type;
    }

    public static bool operator ==(CharacterKey a, CharacterKey b)
    {
        if ((object)a == null)
        {
            return (object)b == null;
        }
        return a.Equals(b);
    }

    public static bool operator !=(CharacterKey a, CharacterKey b)
    {
        return !(a == b);
    }
}
