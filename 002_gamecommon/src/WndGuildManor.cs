/*
 * Hosts the guild manor battle HUD, made of three sub-panels (base, battle detail, map) found by
 * child name. The panels are kept in _panelList, so show, hide and dispose fan out to each of
 * them. On show, the content snaps to a shown or hidden offset depending on whether the scene is a
 * battle scene. It then requests fight info, which the map panel redraws from when the update
 * event fires. In a battle scene, main-UI state changes slide the content between the two offsets.
 */
using UnityEngine;
using BRIBETEC.UI;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

public class WndGuildManor :WndBase {

    private List<PanelBase> _panelList;
    private GuildManorBasePanel _guildManorBasePanel;
    private GuildManorBattleDetailPanel _guildManorBattleDetailPanel;
    private GuildmanorMapPanel _guildmanorMapPanel;
    private GameObject _contentGo;
    private TweenUIPosition _tweenUIPosition;

    private Vector3 _showPos = Vector3.zero;
    /// <summary>
    /// The hidden offset is 304 units up on y, pushing the content out of view.
    /// </summary>
    private Vector3 _hidePos = new Vector3(0, 304);

    private RectTransform _contentRT;
    private GuildManorModel _guildManorModel;
    private GuildManorMsg _guildManorMsg;
    public override void Init() {
        base.Init();
        _panelList = new List<PanelBase>();
        _guildManorModel = ModelManager.Get<GuildManorModel>();
        _guildManorMsg = ModelManager.Get<GuildManorMsg>();
    }

    protected override void InitUI() {
        base.InitUI();

        // The content being moved and tweened is the window root itself.
        _contentGo = _go;
        _contentRT = _contentGo.Search<RectTransform>();

        // Init must already have run, because these methods add to _panelList.
        InitBasePanel();
        InitBattleDetailPanel();
        InitMapPanel();
    }

  
    void InitBasePanel() {
        GameObject go = _go.Search("basePanel");
        _guildManorBasePanel = new GuildManorBasePanel(go);
        _panelList.Add(_guildManorBasePanel);
    }

    void InitBattleDetailPanel() {
        GameObject go = _go.Search("detailPanel");
        _guildManorBattleDetailPanel = new GuildManorBattleDetailPanel(go);
        _panelList.Add(_guildManorBattleDetailPanel);
    }

    void InitMapPanel() {
        GameObject go = _go.Search("mapPanel");
        _guildmanorMapPanel = new GuildmanorMapPanel(go);
        _panelList.Add(_guildmanorMapPanel);
    }

    void UpdateDisplay() {
        // This guard covers a call made before InitUI has located the content.
        if (_contentRT == null) {
            return;
        }
       
        _contentRT.anchoredPosition3D = SceneControl.IsInBattleScene ? _showPos : _hidePos;
    }

    void ListenGuildManorStateUpdate(object obj) {
    }


    void ListenMainUIStateChange(object obj) {
        if (_contentGo == null) {
            return;
        }

        if (!SceneControl.IsInBattleScene) {
            return;
        }

        // The tween component is added on first use and reused on later calls.
        if (_tweenUIPosition == null) {
            _tweenUIPosition = _contentGo.AddMissingComponent<TweenUIPosition>();
            _tweenUIPosition.duration = 0.3f;
            _tweenUIPosition.method = Tweener.Method.Linear;
        }

        // The tween is reset before its endpoints change. For any state other than the two handled
        // below, the previous from and to are kept and played again.
        _tweenUIPosition.ResetToBeginning();
        Function2IconState type = (Function2IconState)obj;
        if (type == Function2IconState.ShowIconAndShowFight) {
            _tweenUIPosition.from = _hidePos;
            _tweenUIPosition.to = _showPos;
        }else if (type == Function2IconState.ShowIconAndHideFight) {
            _tweenUIPosition.from = _showPos;
            _tweenUIPosition.to = _hidePos;
        }
        _tweenUIPosition.PlayForward();

    }



    protected override void RegistEvents() {
        RegistEvent(EventEnum.OnGuildManorStateUpdate, ListenGuildManorStateUpdate);
        RegistEvent(EventEnum.OnMainUIStateChange, ListenMainUIStateChange);
    }


    protected override void OnShow() {
        base.OnShow();
        _panelList.Foreach(panel=> {
            panel.OnViewShow();
        });

        UpdateDisplay();

        // Fight info is requested again on every show, so the panels refresh from fresh data.
        _guildManorMsg.ReqGuildManorFightInfo();
    }



    protected override void OnHide() {
        base.OnHide();
        _panelList.Foreach(panel => {
            panel.OnViewHide();
        });
        
    }

    public override void Dispose() {
        base.Dispose();
        // The sub-panels belong to this window and are disposed with it.
        _panelList.ForeachDispose();
        _panelList.Clear();
    }

}
