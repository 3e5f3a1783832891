/// <summary>
/// Three coloring targets: MainModel is zero, Weapon is one and Wing is two.
/// </summary>
public enum ColoringMaterialType
{
	MainModel,
	Weapon,
	Wing
}
