/// <summary>
/// Item kinds (the kind column of type_object): weapons are kind 10, the equipment kind.
/// </summary>
public enum Object_Type
{
    OBJECT_WEAPON = 10,
}
