/*
 * Role using plain RoleBaseData; after the base behaviours it also calls AddMoveBehaviour and
 * AddDisplayComponent.
 */
using UnityEngine;

public class RoleTreasure : RoleBase
{
	public override void Init()
	{
		base.Init();
		this._roleBaseData = new RoleBaseData();
	}

	protected override void AddBehaviours()
	{
		base.AddBehaviours();
		base.AddMoveBehaviour();
		base.AddDisplayComponent();
	}
}
