/*
 * Base for moment subviews; fetches the shared MomentModel during InitView.
 */
using UnityEngine;

public class BaseMonmentView : BaseSubView
{
	protected MomentModel feu;

	public MomentMediator mediator;

	protected override void InitView()
	{
		base.InitView();
		feu = ModelManager.Get<MomentModel>();
	}
}
