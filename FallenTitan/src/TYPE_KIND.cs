/// <summary>
/// Item kinds (the kind column of type_object). Drugs are the consumables, kind 13, whose cool
/// down comes from type_item.
/// </summary>
public enum TYPE_KIND
{
    TYPE_KIND_DRUG = 13,
}
