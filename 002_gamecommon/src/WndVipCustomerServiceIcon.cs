/*
 * Main-UI entrance icon for VIP customer service that opens WndVipCustomerService on click.
 * CheckIconVisible runs when customer-service data arrives and on pay events. It shows the icon
 * per tier from two local keys: a not-display flag and the first-shown server time. OnShow then
 * counts down the tier's show window and hides the icon, and OnHide stops that countdown. In
 * battle scenes the content slides between the shown and hidden positions as the main UI state
 * changes.
 */
using UnityEngine;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WndVipCustomerServiceIcon : WndBase
{
    private Vector3 _showPos = Vector3.zero;
    /// <summary>
    /// The hidden position is 304 units up along y from the shown position at zero.
    /// </summary>
    private Vector3 _hidePos = new Vector3(0, 304, 0);

    private CustomerServiceModel _customerServiceModel;

    private ButtonHelper _btnEntrance;

    private GameObject _contentGo;
    private TweenUIPosition _tweenUIPosition;
    private RectTransform _contentRT;
    private UIEffectHelper _strengthEffect;
    private GameObject _effectGo;

    /// 服务期总时长(秒)
    private int _totalTime = 72 * 60 * 60;
    /// 时间偏差，较小的偏差值是为了处理当时间为最后一秒的情况
    private int _offsetTime = 10;
    private LoginModel _loginModel;
    private int _timerID;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.mainui;
        _customerServiceModel = ModelManager.Get<CustomerServiceModel>();
        _loginModel = ModelManager.Get<LoginModel>();
        // Starts as the config value, with a 72-hour default (259200 s). OnShow later overwrites
        // it with the tier's showHour in seconds, so CheckIconVisible uses whichever value was set
        // last.
        _totalTime = ConstManager.GetConstCfgIntValue(97005, _totalTime);
        RegistEvent(EventEnum.PayActivityUpdate, OnPayActivityUpdate);
        RegistEvent(EventEnum.Payed, OnPayActivityUpdate);
    }

    protected override void InitUI()
    {
        base.InitUI();
        _contentGo = _go.Search(new string[] { "content" });
        _contentRT = _contentGo.Search<RectTransform>();
        _strengthEffect = new UIEffectHelper();
        _btnEntrance = new ButtonHelper(_go.SearchIncludeChildren(new string[] { "item" }));

        // Opening the popup also switches off the attention effect if it has finished loading.
        _btnEntrance.SetClickEvent(() =>
        {
            UIManager.Instance.ShowWnd<WndVipCustomerService>();
            
            if (_effectGo != null)
            {
                _effectGo.SetActive(false);
            }
        });
        
        PlayEffect();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnMainUIStateChange, ListenMainUIStateChange);
        RegistEvent(EventEnum.onSceneLoaded, ListenSceneChange);
    }

    void ListenMainUIStateChange(object obj)
    {
        if (_contentGo == null)
        {
            return;
        }
        // Outside battle scenes the slide is skipped, and UpdateDisplay places the content on
        // scene load instead.
        if (!SceneControl.IsInBattleScene)
        {
            return;
        }

        if (_tweenUIPosition == null)
        {
            _tweenUIPosition = UGUITools.AddMissingComponent<TweenUIPosition>(_contentGo);
            _tweenUIPosition.duration = 0.3f;
            _tweenUIPosition.method = Tweener.Method.Linear;
        }
        // Rewound before new endpoints are set so each state change plays from its start. A state
        // other than the two below replays the previous endpoints.
        _tweenUIPosition.ResetToBeginning();

        Function2IconState state = (Function2IconState) obj;
        if (state == Function2IconState.ShowIconAndHideFight)
        {
            _tweenUIPosition.from = _hidePos;
            _tweenUIPosition.to = _showPos;
        }
        else if (state == Function2IconState.ShowIconAndShowFight)
        {
            _tweenUIPosition.from = _showPos;
            _tweenUIPosition.to = _hidePos;
        }
        _tweenUIPosition.PlayForward();
    }

    void ListenSceneChange(object obj)
    {
        UpdateDisplay();
    }

    void UpdateDisplay()
    {
        if (_contentRT == null)
        {
            return;
        }

        // Snaps without tweening: shown outside battle, and hidden in battle until a main UI state
        // change slides it in.
        if (!SceneControl.IsInBattleScene)
        {
            _contentRT.anchoredPosition3D = _showPos;
        }
        else
        {
            _contentRT.anchoredPosition3D = _hidePos;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        WeChatQRCodeInfo info = _customerServiceModel.GetCurTotalPayWeChatQRCodeInfo();
        uint serviceId = _loginModel.loginedServerForeId;
        uint playerId = RoleModel.PlayerId;
        // CheckIconVisible writes this same key when the icon is first shown for this server,
        // player and tier.
        string strKey = string.Format("saveVipIconShowTime_{0}_{1}_{2}", serviceId, playerId, info.payTotalMoney);
        int lastTime = LocalSaveUtil.GetLocalDateToInt(strKey, 0);
        int curTime = Util.GetServerTime();
        // showHour is converted to seconds; CheckIconVisible then uses this same value.
        _totalTime = info.showHour * 60 * 60;
        int showEndTime = lastTime + _totalTime;
        int leftTime = showEndTime - curTime;
        // Ticks once a minute and hides the icon once the counted-down time runs out. Example:
        // shown 1000 s ago with a 7200 s (2-hour) window leaves 6200 s, which takes 104 ticks.
        _timerID = TimerManager.Regist(60f, (id) =>
        {
            leftTime -= 60;
            if (leftTime <= 0)
            {
                TimerManager.UnRegist(_timerID);
                IsVisible = false;
            }
        }, int.MaxValue);
    }

    void PlayEffect()
    {
        // Reuses the loaded effect object if there is one; otherwise it loads the effect under
        // content. The callback keeps the object so later calls and the click handler can reach
        // it.
        if (_effectGo != null)
        {
            _effectGo.SetActive(true);
            return;
        }
        _strengthEffect.AddEffect<WndVipCustomerServiceIcon>("ui_xitongyindao", "content", Vector2.zero,
            (go) =>
            {
                _effectGo = go;
            });
    }

    void OnSelfPlayerCreated(object obj)
    {
        CheckIconVisible();
    }

    public void CheckIconVisible()
    {
        // A missing tier or main role leaves visibility unchanged.
        WeChatQRCodeInfo info = _customerServiceModel.GetCurTotalPayWeChatQRCodeInfo();
        if (info == null)
        {
            return;
        }
        uint serviceId = _loginModel.loginedServerForeId;
        uint playerId = RoleModel.PlayerId;
        string strKey = string.Format("notDisplayVipIconLv_{0}_{1}_{2}", serviceId, playerId, info.payTotalMoney);
        // A missing flag defaults to true, so the icon may show until the popup's not-display
        // button stores a value for this tier.
        bool DisplayVipIcon = LocalSaveUtil.GetLocalDateToBool(strKey, true);
        if (DisplayVipIcon)
        {
            string strKey2 = string.Format("saveVipIconShowTime_{0}_{1}_{2}", serviceId, playerId, info.payTotalMoney);
            int lastTime = LocalSaveUtil.GetLocalDateToInt(strKey2, 0);
            
            int curTime = Util.GetServerTime();
            // No stored time means this is the first time at this tier. The current server time is
            // saved as the start, and both the icon and the popup open.
            if (lastTime == 0)
            {
                LocalSaveUtil.SetLocalDateToInt(strKey2, curTime);
                IsVisible = true;
                UIManager.Instance.ShowWnd<WndVipCustomerService>();
            }
            else
            {
                // Otherwise the icon is shown while the window lasts, inclusive. For example,
                // start 1000 with 7200 s keeps it visible up to time 8200. Past that, visibility
                // is left as it is.
                int endTime = lastTime + _totalTime;
                if (endTime >= curTime)
                {
                    IsVisible = true;
                }
            }
        }
    }

    private void OnPayActivityUpdate(object obj)
    {
        CheckIconVisible();
    }

    void OnNewDay(object obj)
    {
        WeChatQRCodeInfo info = _customerServiceModel.GetCurTotalPayWeChatQRCodeInfo();
        if (info == null)
        {
            return;
        }
        uint serviceId = _loginModel.loginedServerForeId;
        uint playerId = RoleModel.PlayerId;
        string strKey = string.Format("saveVipIconShowTime_{0}_{1}_{2}", serviceId, playerId, info.payTotalMoney);
        int lastTime = LocalSaveUtil.GetLocalDateToInt(strKey, 0);
        
        int curTime = Util.GetServerTime();
        int endTime = lastTime + _totalTime;
        int minTime = endTime - _offsetTime;
        int maxTime = endTime + _offsetTime;
        if (curTime > minTime && curTime < maxTime && IsVisible)
        {
            IsVisible = false;
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        _strengthEffect.HideEffect("");
        
        // Stops the OnShow countdown. A later show registers a fresh one.
        TimerManager.UnRegist(_timerID);
    }

    public override void Dispose()
    {
        base.Dispose();
        // Releases the effect helper created in InitUI.
        _strengthEffect.Dispose();
    }
}
