/// <summary>
/// Item subkinds (the subkind column of type_object) whose ranges tell clothes from equipment:
/// equipment runs from the weapon (0) to the ring (29), clothes from the head (49) to the jacket
/// decoration (55), as PlayerBagManager lists them.
/// </summary>
public enum TYPE_SUBKIND
{
    TYPE_SUBKIND_WEAPON = 0,
    TYPE_SUBKIND_RING = 29,
    TYPE_SUBKIND_HEAD = 49,
    TYPE_SUBKIND_JACKDECO = 55,
}
