/*
 * Valentine activity window with two tabs in a left column and one shared right-hand panel. InitUI
 * builds the panel in the LookForPeople state, with that tab highlighted. Each tab's click handler
 * selects its own button, deselects the other and calls RightActivePanel.UpdateView with its
 * ActiveType. That call changes the panel's texts and also what its two buttons do.
 */
using UnityEngine;

public class WndValentDay : WndBase 
{
    GameObject _closeBtnGo;

    LeftBtnView _lookforPeopleBtn;
    LeftBtnView _showLoveBtn;

    RightActivePanel _rightActivePanel;

    public override void Init()
    {
        base.Init();
        // NeedBg is set in Init.
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtnGo = GetGameObject("CommonCloseBtn");
        UIButton.Get(_closeBtnGo)._onClick = (go) =>
        {
            IsVisible = false;
        };

        _rightActivePanel = new RightActivePanel(GetGameObject("right"));
        _rightActivePanel.UpdateView(ActiveType.LookForPeople);

        GameObject lookedPeopleBtnGo = GetGameObject("left/lookforPeopleBtn");
        _lookforPeopleBtn = new LeftBtnView(lookedPeopleBtnGo);
        _lookforPeopleBtn.Selected(true);
        _lookforPeopleBtn.OnClick = LookforPeopleBtnClickHandler;

        GameObject showLoveBtnGo = GetGameObject("left/showLoveBtn");
        _showLoveBtn = new LeftBtnView(showLoveBtnGo);
        _showLoveBtn.OnClick = ShowLoveBtnClickHandler;
    }

    protected override void OnShow()
    {
        base.OnShow();

    }
    
    /// <summary>
    /// The two tab handlers are mirror images. Each keeps exactly one tab highlighted and the panel
    /// matching it.
    /// </summary>
    void LookforPeopleBtnClickHandler(BaseItemView go)
    {
        _lookforPeopleBtn.Selected(true);
        _showLoveBtn.Selected(false);
        _rightActivePanel.UpdateView(ActiveType.LookForPeople);
    }

    void ShowLoveBtnClickHandler(BaseItemView go)
    {
        _lookforPeopleBtn.Selected(false);
        _showLoveBtn.Selected(true);
        _rightActivePanel.UpdateView(ActiveType.ShowLove);
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Update()
    {
        base.Update();
    }
}
