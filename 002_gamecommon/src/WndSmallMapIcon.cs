/*
 * Shows the current map's name and icon on the main UI and routes clicks to the map windows. The
 * icon opens the big map from level 3. The name opens the small map, or the big map with a tip
 * when the scene has no small map info. The shown name is mapExtName put before the configured
 * scene name; the home-scene rename event sets that prefix, and each scene init clears it. In
 * battle scenes the container starts hidden and slides between its hidden and shown positions when
 * the main UI state changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndSmallMapIcon : WndBase {

    private Vector3 _showPos = Vector3.zero;
    /// <summary>
    /// The hidden position is 110 units above the shown one; both are anchored positions of the
    /// container.
    /// </summary>
    private Vector3 _hidePos = new Vector3(0, 110, 0);

    private Image _imgMapIcon;
    private Text _txtMapName;
    private GameObject _containerGo;
    private RectTransform _containerRT;
    private TweenUIPosition _tweenUIPosition;

    private string mapExtName = string.Empty;

    public override void Init() {
        _uiLayerConfig = UIConfig.UILayer.mainui;
        wndType = WndType.NoBg;
        EventManager.Regist(EventEnum.onSceneInited, OnSceneInited);
        EventManager.Regist(EventEnum.OnHomeSceneNameChange, OnHomeSceneNameChangeHander);
        EventManager.Regist(EventEnum.OnMainUIStateChange, OnMainUIStateChange);
    }

    protected override void InitUI() {
        base.InitUI();

        _containerGo = GetGameObject("container");
        _containerRT = _containerGo.GetComponent<RectTransform>();

        GameObject go = null;

        go = GetGameObject("container/imgNameBg");
        _imgMapIcon = GetComponent<Image>("container/imgMapIcon");
        UGUITools.AddMissingComponent<UIEventListener>(_imgMapIcon.gameObject)._onClick = OnOpenBigMapClick;

        go = GetGameObject("container/txtMapName");
        _txtMapName = go.GetComponent<Text>();
        UIEventListener.Get(go)._onClick = TryOpenSmallMap;

        RefreshSceneName();
    }

    protected override void OnShow() {
        base.OnShow();
        // Battle scenes open with the container hidden, and only the main-UI-state tween moves it
        // after that.
        if (SceneControl.IsInBattleScene) {
            _containerRT.anchoredPosition3D = _hidePos;
        } else {
            _containerRT.anchoredPosition3D = _showPos;
        }
    }


    private void OnSceneInited(object obj) {
        mapExtName = string.Empty;
        RefreshSceneName();
    }

    private void OnHomeSceneNameChangeHander(object obj) {
        mapExtName = (string)obj;
        RefreshSceneName();
    }

    private void OnMainUIStateChange(object obj) {
        if (CachedGo == null) {
            return;
        }
        // Outside battle scenes the container does not move. In battle, the tween is created once
        // as 0.3 seconds linear and reset before its new endpoints are set; any other state
        // replays with the endpoints from the previous call.
        if (!SceneControl.IsInBattleScene) {
            return;
        }
        if (_tweenUIPosition == null) {
            _tweenUIPosition = UGUITools.AddMissingComponent<TweenUIPosition>(_containerGo);
            _tweenUIPosition.duration = 0.3f;
            _tweenUIPosition.method = Tweener.Method.Linear;
        }
        _tweenUIPosition.ResetToBeginning();
        Function2IconState state = (Function2IconState)obj;
        if (state == Function2IconState.ShowIconAndHideFight) {
            _tweenUIPosition.from = _hidePos;
            _tweenUIPosition.to = _showPos;
            _tweenUIPosition.AddFinishedCallback(FinishCallback);

        } else if (state == Function2IconState.HideIconAndShowFight) {
            _tweenUIPosition.from = _showPos;
            _tweenUIPosition.to = _hidePos;
            _tweenUIPosition.AddFinishedCallback(FinishCallback);
        }
        _tweenUIPosition.PlayForward();

    }

    private void FinishCallback() {
        // Outside battle scenes, the container is snapped back to the shown position when a tween
        // ends.
        if (!SceneControl.IsInBattleScene) {
            if (_containerRT != null) {
                _containerRT.anchoredPosition3D = _showPos;
            }
        }
    }

    private void RefreshSceneName() {
        // Does nothing until the UI exists; InitUI calls it again, so the name appears once the UI
        // is built.
        if (null == CachedGo || SceneControl.CurScene.configMap == null) {
            return;
        }
        ConfigMapconfig configMapconfig = SceneControl.CurScene._configMapConfig;
        _txtMapName.text = mapExtName + configMapconfig.Name;
    }

    private void OnOpenBigMapClick(GameObject go) {
        if (RoleControl.MainRole.RoleBaseData._level < 3) {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001402));
            return;
        }
        ViewManager.Get<WndBigMap>().IsVisible = true;
    }

    private void TryOpenSmallMap(GameObject go) {
        WndSmallMap wndSmallMap = ViewManager.Get<WndSmallMap>();
        // A scene without small map info opens the big map with a tip instead.
        if (!wndSmallMap.HasSmallMap) {
            WndBigMap wndBigMap = ViewManager.Get<WndBigMap>();
            wndBigMap.IsVisible = true;
            QuickTips.ShowMsg(LanguageManager.GetWord(1001375));
            return;
        }

        wndSmallMap.IsVisible = true;
    }
}
