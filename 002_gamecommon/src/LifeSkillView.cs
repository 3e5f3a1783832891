/*
 * Life skill tab that builds four sub-views from child objects of its own: the skill list, skill
 * info, produce view and normal info. OnShow forwards to the list and info views. OnDispose
 * forwards to the list, produce and info views.
 */
using UnityEngine;
using game_common.net_msg;

public class LifeSkillView : BaseSkillSubView
{
    private LifeSkillListView _skillListView;
    private LifeSkillInfoView _skillInfoView;
    private LifeSkillProduceView _skillProduceView;
    private LifeSkillNormalInfoView _skillNormalView;

    public LifeSkillView(GameObject go = null) : base(go)
    {
    }

    public override string panelName
    {
        get
        {
            // Always returns localized word 1002034; the setter stores into base, which this
            // getter does not read.
            return LanguageManager.GetWord(1002034);
        }
        set
        {
            base.panelName = value;
        }
    }

    protected override void InitView()
    {
        base.InitView();
        _skillListView = new LifeSkillListView(GetGameObject("lifeSkills"));
        // Gives the list view a reference back to this tab.
        _skillListView.parentView = this;
        _skillInfoView = new LifeSkillInfoView(GetGameObject("lifeSkillInfo"));
        _skillProduceView = new LifeSkillProduceView(GetGameObject("lifeSkillProduceView"));
        _skillNormalView = new LifeSkillNormalInfoView(GetGameObject("lifeSkillNormalInfo"));
    }

    public override void OnShow()
    {
        base.OnShow();
        _skillListView.OnShow();
        _skillInfoView.OnShow();
    }

    public override void OnDispose()
    {
        base.OnDispose();
        _skillListView.OnDispose();
        _skillProduceView.OnDispose();
        _skillInfoView.OnDispose();
    }
}
