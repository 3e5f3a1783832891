/*
 * Hosts the cross-server boss screen: a boss list, a boss detail panel, a statue detail panel and
 * one button per boss floor. The model's TargetStatueId and TargetBossId decide which floor is
 * highlighted and which detail panel is visible, with a statue target taking precedence. Clicking
 * a floor clears the statue target, picks a boss on that floor and broadcasts
 * OnInterServiceBossInfoClick, which this panel also listens to. The statue click event switches
 * to the statue panel. Show and hide are forwarded to the child panels, and disposal covers both
 * the child panels and the floor buttons.
 */
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using System.Collections.Generic;
using UnityEngine;

public class InterServiceBossInfoPanel : PanelBase {
    private InterServiceBossModel _interServiceBossModel;
    /// <summary>
    /// Child panels in creation order; used only to forward show, hide and dispose.
    /// </summary>
    private List<PanelBase> _panelList;
    private InterServiceBossListPanel _bossListPanel;
    private InterServiceBossPanel _bossPanel;
    private InterServiceStatuePanel _statuePanel;
    private GameObject _floorPanel;
    private GridLayoutGroup _floorLayout;
    private List<ButtonHelper> _btnFloorList;

    public InterServiceBossInfoPanel(GameObject basePanel) : base(basePanel) { }

    protected override void Init() {
        base.Init();
        _interServiceBossModel = ModelManager.Get<InterServiceBossModel>();
        _panelList = new List<PanelBase>();
        InitBossListPanel();
        InitBossPanel();
        InitStatuePanel();
        InitBossFloorPanel();
    }

    private void InitBossListPanel() {
        GameObject bossListPanel = _basePanel.Search("bossListPanel");
        _bossListPanel = new InterServiceBossListPanel(bossListPanel);
        _panelList.Add(_bossListPanel);
    }

    private void InitBossPanel() {
        GameObject bossInfoPanel = _basePanel.Search("bossInfo");
        _bossPanel = new InterServiceBossPanel(bossInfoPanel);
        _panelList.Add(_bossPanel);
    }

    private void InitStatuePanel() {
        GameObject statueInfoPanel = _basePanel.Search("statueInfo");
        _statuePanel = new InterServiceStatuePanel(statueInfoPanel);
        _panelList.Add(_statuePanel);
    }

    private void InitBossFloorPanel() {
        _floorPanel = _basePanel.Search("floorPanel");
        _floorLayout = _floorPanel.SearchIncludeChildren<GridLayoutGroup>("grid");
        GameObject item = _floorLayout.Search("item").gameObject;
        // Names are looked up by zero-based index: floor 1 uses the first entry and floor 10 the
        // tenth.
        string[] _floorNames = new string[] {
            LanguageManager.GetWord(1001233),
            LanguageManager.GetWord(1001234),
            LanguageManager.GetWord(1001235),
            LanguageManager.GetWord(1001236),
            LanguageManager.GetWord(1001237),
            LanguageManager.GetWord(1001238),
            LanguageManager.GetWord(1001239),
            LanguageManager.GetWord(1001240),
            LanguageManager.GetWord(1001241),
            LanguageManager.GetWord(1001242)
        };
        // Both the capacity and the number of buttons follow MaxFloor at the time Init runs.
        _btnFloorList = new List<ButtonHelper>(_interServiceBossModel.BossInfoHelper.MaxFloor);
        for (int i = 0; i < _interServiceBossModel.BossInfoHelper.MaxFloor; i++) {
            // Copied on each iteration so each click lambda captures its own floor. Capturing i
            // instead would make every button report the value i has after the loop ends.
            var floor = i + 1;
            var go = GameObject.Instantiate(item);
            // The clone is placed beside the template under the same parent and activated
            // explicitly, so it shows even if the template object is inactive.
            item.transform.parent.AddChild(go, true);
            go.SetActive(true);
            var btn = new ButtonHelper(go);
            btn.SetName(_floorNames[i]);
            btn.SetClickEvent(() => {
                HandleBossFloorClick(floor);
            });
            _btnFloorList.Add(btn);
        }
    }

    private void UpdateBossFloorInfo() {
        // Floor 1 is the default when neither target is set, and a statue target wins over a boss
        // target. For example, with no statue and a boss configured on floor 3, floor becomes 3
        // and button index 2 is highlighted.
        int floor = 1;
        if (_interServiceBossModel.TargetStatueId > 0) {
            floor = _interServiceBossModel.StatueInfoHelper.GetStatueVoByFadeId(_interServiceBossModel.TargetStatueId).Info.layer;
        } else if (_interServiceBossModel.TargetBossId > 0) {
            floor = _interServiceBossModel.BossInfoHelper.GetBossInfoVo(_interServiceBossModel.TargetBossId).BossConfig.Floor;
        }
        int max = _interServiceBossModel.BossInfoHelper.MaxFloor;
        // Buttons at or past the current MaxFloor are hidden.
        _btnFloorList.Foreach((v, index) => { v.SetVisible(index < max); });
        _btnFloorList.Selected(floor - 1);
        // Every button is reset to colour 6 first, then only the selected floor is marked with
        // colour 8.
        _btnFloorList.Foreach(v => { v.SetColor(ColorUtil.ArtistColor[6]); });
        _btnFloorList[floor - 1].SetColor(ColorUtil.ArtistColor[8]);
    }

    private void HandleBossFloorClick(int floor) {
        // Cleared first so that UpdateBossFloorInfo reads the floor from the new boss rather than
        // from an earlier statue.
        _interServiceBossModel.TargetStatueId = 0;
        _interServiceBossModel.TargetBossId = _interServiceBossModel.BossInfoHelper.GetReasonableInterServiceBoss(floor);
        UpdateBossFloorInfo();
        // This panel handles the same event in ListenInterServiceBossInfoClick, which shows the
        // boss panel, hides the statue panel and updates the floor buttons again.
        EventManager.Send(EventEnum.OnInterServiceBossInfoClick);
    }

    private void ListenInterServiceBossInfoClick(object obj) {
        _bossPanel.IsVisible = true;
        _statuePanel.IsVisible = false;
        UpdateBossFloorInfo();
    }

    private void ListenInterServiceStatueInfoClick(object obj) {
        _bossPanel.IsVisible = false;
        _statuePanel.IsVisible = true;
        UpdateBossFloorInfo();
    }

    protected override void RegistEvents() {
        RegistEvent(EventEnum.OnInterServiceBossInfoClick, ListenInterServiceBossInfoClick);
        RegistEvent(EventEnum.OnInterServiceStatueInfoClick, ListenInterServiceStatueInfoClick);
    }

    protected override void OnShow() {
        base.OnShow();
        // Children receive OnViewShow before the floor buttons and detail panels are set up.
        _panelList.Foreach(panel => {
            panel.OnViewShow();
        });
        UpdateBossFloorInfo();
        // With neither target set, both detail panels end up hidden.
        _bossPanel.IsVisible = _interServiceBossModel.TargetStatueId == 0 && _interServiceBossModel.TargetBossId > 0;
        _statuePanel.IsVisible = _interServiceBossModel.TargetStatueId > 0;
    }

    protected override void OnHide() {
        base.OnHide();
        _panelList.Foreach(panel => {
            panel.OnViewHide();
        });
    }

    public override void OnViewShow() {
        base.OnViewShow();
    }

    public override void OnViewHide() {
        base.OnViewHide();
    }

    protected override void OnDispose() {
        base.OnDispose();
        // Child panels and floor buttons are both disposed, and their lists cleared.
        _panelList.ForeachDispose();
        _panelList.Clear();
        _btnFloorList.ForeachDispose();
        _btnFloorList.Clear();
    }
}
