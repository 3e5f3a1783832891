/*
 * Hosts the inner-skill page. It builds the info panel from the "soulInfo" child and the list from
 * "soulSkills", and gives the list a reference to the info panel so that icon selections fill it.
 * Show and dispose calls are passed on to both children, which are then released.
 */
using UnityEngine;
/// <summary>
/// 心法
/// </summary>
public class SoulRuleView : BaseSkillSubView
{

    private SoulRuleInfoView _infoView;     //右侧界面信心法器
    private SoulSkillListView _skillListView;   //左侧界面心法列表

    public SoulRuleView(GameObject go = null)
        : base(go)
    {
    }
    public override string panelName
    {
        get
        {
            // The title always comes from the language table. Assigned values are passed to the
            // base, but this getter ignores them.
            return LanguageManager.GetWord(1002038);
        }
        set
        {
            base.panelName = value;
        }
    }
    //初始化标题面板
    protected override void InitView()
    {
        base.InitView();
        _infoView = new SoulRuleInfoView(GetGameObject("soulInfo"));
        _skillListView = new SoulSkillListView();
        _skillListView._infoView = _infoView;
        _skillListView.gameObject = GetGameObject("soulSkills");
    }
    //每次显示嵌套子面板的窗口界面
    public override void OnShow()
    {
        base.OnShow();
        _infoView.OnShow();
        _skillListView.OnShow();
    }

    public override void OnDispose()
    {
        base.OnDispose();
        _infoView.OnDispose();
        _infoView = null;
        _skillListView.OnDispose();
        _skillListView = null;
    }
}
