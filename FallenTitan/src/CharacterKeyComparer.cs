using System.Collections.Generic;

/// <summary>
/// Compares character keys by id and type for the character manager's dictionaries.
/// </summary>
public class CharacterKeyComparer : IEqualityComparer<CharacterKey>
{
    public bool Equals(CharacterKey x, CharacterKey y)
    {
        return x == y;
    }

    public int GetHashCode(CharacterKey key)
    {
        return key.GetHashCode();
    }
}
