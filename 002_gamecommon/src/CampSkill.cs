/*
 * A skill sub-panel that builds a skill list view and a skill info view from the child objects
 * "campSkills" and "campSkillInfo", and gives the info view to the list view. Show, refresh and
 * dispose calls are passed on to both views.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class CampSkill : BaseSkillSubView
{
    CampSkillInfoView _campSkillInfoView;
    CampSkillView _campSkillView;

    public CampSkill(GameObject go = null) : base(go)
    {
        
    }

    public override string panelName
    {
        // The title always comes from the language table, so a value stored through the setter is
        // kept in the base but never returned here.
        get { return LanguageManager.GetWord(1002018); }
        set { base.panelName = value; }
    }

    protected override void InitView()
    {
        base.InitView();

        _campSkillView = new CampSkillView();
        _campSkillInfoView = new CampSkillInfoView(GetGameObject("campSkillInfo"));
        _campSkillView.infoView = _campSkillInfoView;
        _campSkillView.gameObject = GetGameObject("campSkills");
    }

    public override void OnShow()
    {
        base.OnShow();
        _campSkillView.OnShow();
    }

    /// <summary>
    /// Refreshes the list first and then the info view. The null checks let this run before
    /// InitView has created either view.
    /// </summary>
    public void OnSkillLevelInfoChange(object data)
    {
        if (_campSkillView != null)
        {
            _campSkillView.UpdateAllSkillInfos();
        }
        if (_campSkillInfoView!=null)
        {
            _campSkillInfoView.UpdateInfo();
        }
    }

    public override void OnDispose()
    {
        _campSkillView.OnDispose();
        _campSkillInfoView.OnDispose();
        base.OnDispose();
    }
}
