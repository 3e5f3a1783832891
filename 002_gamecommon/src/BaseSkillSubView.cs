/*
 * Base class for skill-window sub-views: wraps a GameObject, fetches the SkillLearnModel into gdb
 * during InitView, and offers empty OnShow/OnHide hooks for subclasses.
 */
using UnityEngine;

public class BaseSkillSubView : BaseSubView
{
    protected SkillLearnModel gdb;

    public virtual string panelName { get; set; }
    public BaseSkillSubView(GameObject go) : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();

        gdb = ModelManager.Get<SkillLearnModel>();
    }

    public virtual void OnShow()
    {

    }

    public virtual void OnHide()
    {

    }
}
