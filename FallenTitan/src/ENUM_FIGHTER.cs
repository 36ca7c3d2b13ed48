/// <summary>
/// Player_Num: the number of consumable slots of the fight window (bottle_1 to bottle_6), each with
/// its own cooling effect.
/// </summary>
public enum ENUM_FIGHTER
{
    Player_Num = 6
}
