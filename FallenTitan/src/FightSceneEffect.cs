/// <summary>
/// Class with no members; it holds no state and does nothing.
/// </summary>
class FightSceneEffect
{
}
