/// <summary>
/// Selects what a forge option acts on: equip, stone or scroll.
/// </summary>
public enum ForgeOptType
{
	equip,
	stone,
	scroll
}
