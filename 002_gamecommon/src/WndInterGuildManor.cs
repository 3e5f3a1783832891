/*
 * Window that holds three panels: guild info, match-up, and an order tip. The panels are gathered
 * in one list so that show, hide and dispose reach each of them. On every show, the current
 * activity phase decides whether the info panel or the match-up panel is visible, and the order
 * tip starts hidden. The tip opens when an OnInterGuildManorOrderClick event carries an
 * InterGuildVo. After showing, the window sorts one step above WndInterServiceBoss.
 */
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndInterGuildManor : WndBase
{
    private InterGuildManorModel _interGuildManorModel;

    private InterGuildManorMsg _interGuildManorMsg;

    private List<PanelBase> _panelList;

    private InterGuildManorInfoPanel _interGuildManorInfoPanel;

    private InterGuildManorVsPanel _interGuildManorVsPanel;

    private InterGuildManorOrderTipPanel _interGuildManorOrderTipPanel;

    public override void Init()
    {
        base.Init();

        // The InitInfoPanel, InitVsPanel and InitTipPanel methods append to this list, so it must
        // exist before they run.
        _panelList = new List<PanelBase>();
        _interGuildManorModel = ModelManager.Get<InterGuildManorModel>();
        _interGuildManorMsg = ModelManager.Get<InterGuildManorMsg>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        InitInfoPanel();
        InitVsPanel();
        InitTipPanel();
    }

    private void InitInfoPanel()
    {
        GameObject panelGo = UnityUtils.Search(_go, "guildInfoPanel");
        _interGuildManorInfoPanel = new InterGuildManorInfoPanel(panelGo);
        _panelList.Add(_interGuildManorInfoPanel);
    }

    private void InitVsPanel()
    {
        GameObject panelGo = UnityUtils.Search(_go, "fightInfoPanel");
        _interGuildManorVsPanel = new InterGuildManorVsPanel(panelGo);
        _panelList.Add(_interGuildManorVsPanel);
    }

    private void InitTipPanel()
    {
        GameObject panelGo = UnityUtils.Search(_go, "orderTipPanel");
        _interGuildManorOrderTipPanel = new InterGuildManorOrderTipPanel(panelGo);
        _panelList.Add(_interGuildManorOrderTipPanel);
    }

    private void ListenInterGuildManorOrderClick(object obj)
    {
        // Payloads that are not an InterGuildVo are ignored, and the tip stays as it was.
        InterGuildVo vo = obj as InterGuildVo;
        if (vo != null)
        {
            _interGuildManorOrderTipPanel.Show(vo);
        }
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnInterGuildManorOrderClick, ListenInterGuildManorOrderClick);
    }

    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach((PanelBase panel) =>
        {
            panel.OnViewShow();
        });
        InterGuildManorActivityStatusVo vo = _interGuildManorModel.ActivityStatusHelper.GetInterGuildManorTimeVoNow();
        // The match-up panel shows during the publish, ready or battle phases; in any other phase
        // only the info panel shows.
        bool showVsPanel = vo.IsInPublish() || vo.IsInReady() || vo.IsInBattle();
        _interGuildManorInfoPanel.SetVisible(!showVsPanel);
        _interGuildManorVsPanel.SetVisible(showVsPanel);
        // The tip is hidden on each show, so a tip opened earlier does not reappear.
        _interGuildManorOrderTipPanel.SetVisible(false);
    }


    protected override void OnEndShow()
    {
        base.OnEndShow();
        // Draws just above the boss window; for example, a boss window sortingOrder of 10 gives
        // this window 11.
        this.sortingOrder = UIManager.Instance.GetWndIntance<WndInterServiceBoss>().sortingOrder + 1;

    }

    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach((PanelBase panel) =>
        {
            panel.OnViewHide();
        });
    }

    public override void Dispose()
    {
        base.Dispose();

        // Panels are disposed before the list is emptied, so each one is released once.
        _panelList.ForeachDispose();
        _panelList.Clear();
    }
}
