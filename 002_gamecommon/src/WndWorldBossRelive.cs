/*
 * Shows the revive prompt in a world boss or InterServiceBoss battle scene, choosing on each show
 * which model's ReliveHelper supplies the killer name, revive cost, cost currency and whether a
 * normal revive is allowed. OnShow refreshes the texts and the shortcut entries, resets the
 * countdown and starts a one-second timer; when the countdown reaches zero the window forces the
 * exit revive. The paid revive checks money or a revival card first and otherwise offers a
 * recharge dialog. The window hides after a revive request is sent, on the own-revive event, or
 * when a loaded scene is not a battle scene.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using UnityEngine;
using ProtoBuf.Net;

public class WndWorldBossRelive : WndBase
{
    /// <summary>
    /// Countdown in seconds used instead of the 260019 constant in the abyss boss scene; read from
    /// config once, when the window instance is constructed.
    /// </summary>
    readonly int _abyssBossNormalRelivecd = (int)ConfigManager.GetConfig<ConfigConstconfig>(680008).ConstValue;
    private WorldBossModel _worldBossModel;
    private InterServiceBossModel _interServiceBossModel;
    private List<PanelBase> _panelList;
    /// <summary>
    /// True when not in the InterServiceBoss battle scene; set in OnShow and selects which model's
    /// ReliveHelper every other method reads, so it must be set before UpdateReliveInfo or either
    /// handler runs.
    /// </summary>
    private bool _isInWorldBoss;

    private Text _txtKillInfo;
    private Text _txtCostInfo;
    private Text _txtReliveTip;
    private IconHelper _imgCost;
    private ButtonHelper _btnRelive;
    private ButtonHelper _btnReliveEx;
    private Timer _timer;
    /// <summary>
    /// Seconds left before the forced exit revive; reloaded by UpdateCountTime on every show and
    /// decremented by _timer.
    /// </summary>
    private int _countTime;
    private Timer _fearlessTime;

    private GameObject _advanceItemTemplate;
    private GridLayoutGroup _advanceLayout;
    private List<AdvanceItem> _advanceItemList;
    private List<int> _advanceIdList;

    private TemplateItemCell _cell;

    /// <summary>
    /// One clickable shortcut entry in the scroll layout; a click opens the window named by the
    /// config's moduleName and does nothing until SetData has given it a config.
    /// </summary>
    private class AdvanceItem : Disposable, IVisible
    {
        private GameObject _gameObject;
        private readonly IconHelper _imgIcon;
        private readonly IconHelper _imgText;
        private ConfigMainui _config;

        public AdvanceItem(GameObject gameObject)
        {
            _gameObject = gameObject;
            _imgIcon = new IconHelper(gameObject.Search("icon"), true);
            _imgText = new IconHelper(gameObject.Search<Image>("imgText"), true);

            UIButton.Get(_gameObject);
            gameObject.SetClickFunc(delegate
            {
                if (_config != null)
                {
                    UIManager.Instance.OpenWndByID(_config.moduleName);
                }
            });
        }

        /// <summary>
        /// Both sprites load from the "ui/mainui" path, using the config's icon and uiName as the
        /// sprite names.
        /// </summary>
        public void SetData(ConfigMainui config)
        {
            _config = config;
            _imgIcon.SetIcon("ui/mainui", config.icon);
            _imgText.SetIcon("ui/mainui", config.uiName);
        }

        public void SetVisible(bool isVisible)
        {
            _gameObject.SetActive(isVisible);
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            _imgIcon.Dispose();
            _imgText.Dispose();
        }
    }

    /// <summary>
    /// 初始化，只会调用一次
    /// </summary>
    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _worldBossModel = ModelManager.Get<WorldBossModel>();
        _interServiceBossModel = ModelManager.Get<InterServiceBossModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _go.RaycastEnabled("bgs", "mask");

        GameObject btnCancel = _go.SearchIncludeChildren("CommonCloseBtn");
        btnCancel.RaycastEnabled();
        btnCancel.SetClickFunc(delegate
        {
            IsVisible = false;
        });
        // Hides the generic close button, so within this class the window closes only through the
        // two revive buttons, the countdown or the listened events.
        btnCancel.SetActive(false);

        _txtKillInfo = _go.Search<Text>("killInfo");
        _txtCostInfo = _go.Search<Text>("costInfo");
        _txtReliveTip = _go.Search<Text>("reliveTip");
        _imgCost = new IconHelper(_go.Search<Image>("imgCost"), true);

        // The object named btnCancel becomes the exit-revive button and btnConfirm the paid-revive
        // button.
        _btnRelive = new ButtonHelper(_go.Search("btnCancel"));
        _btnReliveEx = new ButtonHelper(_go.Search("btnConfirm"));
        _btnRelive.SetClickEvent(delegate
        {
            HandleExitRelive();
        });
        _btnReliveEx.SetClickEvent(delegate
        {
            HandleRelive();
        });

        _timer = new Timer();
        // Each tick decrements _countTime; at zero it stops itself and calls
        // HandleExitRelive(true), which revives even when normal revive is not allowed; otherwise
        // it rewrites the tip with the seconds left. Starting at 10, the tip shows 9 after the
        // first tick and the forced revive fires on the tenth.
        _timer.Set(1.0f, (i) =>
        {
            _countTime--;
            if (_countTime <= 0)
            {
                _timer.Stop();
                HandleExitRelive(true);
                return;
            }
            _txtReliveTip.text = string.Format(LanguageManager.GetWord(1001755), _countTime);
        });

        _fearlessTime = new Timer();
        _fearlessTime.Set(1, i =>
        {

        });

        // Comma-separated list of ConfigMainui ids shown as shortcut entries, e.g. "3,7" becomes
        // [3, 7].
        _advanceIdList = ConfigManager.GetConfig<ConfigConstconfig>(260002).ConstList.FormatStr2IntList(',');
        _advanceItemList = new List<AdvanceItem>();
        _advanceItemTemplate = _go.Search("ScrollView", "rewardLayout", "reward");
        _advanceLayout = _go.Search<GridLayoutGroup>("ScrollView", "rewardLayout");

        // Cell that shows the owned count of item 1073 against a need of one; refreshed by
        // UpdateGoodInfo.
        var item = UGUITools.Find(_go, "item");
        _cell = new TemplateItemCell();
        _cell.go = item;
    }

    /// <summary>
    /// Fills killer name and cost from the active ReliveHelper and grays the exit-revive button
    /// when normal revive is not allowed or the player is in the abyss boss scene.
    /// </summary>
    void UpdateReliveInfo()
    {
        _txtKillInfo.text = string.Format(LanguageManager.GetWord(1002304), _isInWorldBoss ? _worldBossModel.ReliveHelper.KillName : _interServiceBossModel.ReliveHelper.KillName);
        _txtCostInfo.text = string.Format("{0}", _isInWorldBoss ? _worldBossModel.ReliveHelper.GetReliveCost() : _interServiceBossModel.ReliveHelper.GetReliveCost());
        var canNormalRelive = _isInWorldBoss ? _worldBossModel.ReliveHelper.CanNormalRelive : _interServiceBossModel.ReliveHelper.CanNormalRelive;
        var isInAbyssBoss = _worldBossModel.IsInAbyssBossBattleScene();
        _btnRelive.SetGray(!canNormalRelive || isInAbyssBoss, false);
        // The cost type is an item id whose config is cast to ConfigItemmoney; specialIcon element
        // 0 gives the path under "ui/" and element 1 the icon name.
        var costItem = ConfigManager.GetConfig<ConfigItemBase>(_isInWorldBoss ? _worldBossModel.ReliveHelper.ReliveCostType :
            _interServiceBossModel.ReliveHelper.ReliveCostType) as ConfigItemmoney;
        _imgCost.SetIcon("ui/" + costItem.specialIcon[0], costItem.specialIcon[1]);
    }

    /// <summary>
    /// Reuses existing entries, hides surplus ones when the id list is shorter and instantiates
    /// template copies under the layout when it is longer, then assigns each id's config in order
    /// and shows the entry.
    /// </summary>
    void UpdateAdvanceItemList()
    {
        var adviceCount = _advanceItemList.Count;
        var advanceIdCount = _advanceIdList.Count;
        if (adviceCount > advanceIdCount)
        {
            for (int i = advanceIdCount; i < adviceCount; i++)
            {
                _advanceItemList[i].SetVisible(false);
            }
        }
        else if (adviceCount < advanceIdCount)
        {
            for (int i = adviceCount; i < advanceIdCount - adviceCount; i++)
            {
                var go = UnityEngine.Object.Instantiate(_advanceItemTemplate);
                _advanceLayout.AddChild(go);
                _advanceItemList.Add(new AdvanceItem(go));
            }
        }

        for (int i = 0; i < advanceIdCount; i++)
        {
            _advanceItemList[i].SetData(ConfigManager.GetConfig<ConfigMainui>(_advanceIdList[i]));
            _advanceItemList[i].SetVisible(true);
        }
    }

    /// <summary>
    /// Requests the normal revive. Unless isForce is set, it refuses with an error tip when normal
    /// revive is not allowed and, in the abyss boss scene, while the countdown still runs. The
    /// revival type sent is 9 in the abyss boss scene, 2 in other world boss scenes and 6 in the
    /// InterServiceBoss scene.
    /// </summary>
    void HandleExitRelive(bool isForce = false)
    {
        var canNormalRelive = _isInWorldBoss ? _worldBossModel.ReliveHelper.CanNormalRelive : _interServiceBossModel.ReliveHelper.CanNormalRelive;
        if (!canNormalRelive && !isForce)
        {
            QuickTips.ShowErrorMsg(820105);
            return;
        }
        var roleControl = ControlManager.Get<RoleControl>();
        var isInAbyssBoss = _worldBossModel.IsInAbyssBossBattleScene();
        if (isInAbyssBoss && !isForce && _countTime > 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(1090004, _countTime));
            return;
        }
        // Re-applies the role's auto-fight state from ShouldAutoFight, as 1 or 0, before the
        // revive request goes out.
        roleControl.SetAutoFight(roleControl.ShouldAutoFight() ? 1 : 0, false);
        ModelManager.Get<SceneModel>().MsgDoRevival(_isInWorldBoss ? (isInAbyssBoss ? 9 : 2) : 6);
        IsVisible = false;
    }

    /// <summary>
    /// Called in OnShow after the countdown starts, so with the auto-revive setting on, the paid
    /// revive is tried as soon as the window opens.
    /// </summary>
    void CheckAutoRelive()
    {
        if (SettingModel.IsAutoRelive)
        {
            HandleRelive();
        }
    }
    /// <summary>
    /// Paid revive: sent when owned money of the cost type reaches the cost or a revival card is
    /// usable, with type 8 in the abyss boss scene, 1 in other world boss scenes and 5 in the
    /// InterServiceBoss scene, after which the window hides. Otherwise an alert naming the currency
    /// offers to open the recharge tab, and the window stays open.
    /// </summary>
    void HandleRelive()
    {
        var costType = _isInWorldBoss ? _worldBossModel.ReliveHelper.ReliveCostType : _interServiceBossModel.ReliveHelper.ReliveCostType;
        var needNum = _isInWorldBoss ? _worldBossModel.ReliveHelper.GetReliveCost() : _interServiceBossModel.ReliveHelper.GetReliveCost();
        if (ModelManager.Get<BagModel>().OwnMoneyEx(costType) >= needNum || ModelManager.Get<SceneModel>().IsCanUseRevivalCard())
        {
            ModelManager.Get<SceneModel>().MsgDoRevival(_isInWorldBoss ? (_worldBossModel.IsInAbyssBossBattleScene() ? 8 : 1) : 5);
        }
        else
        {
            var itemBase = ConfigManager.GetConfig<ConfigItemBase>(costType);
            UIManager.Instance.GetWndIntance<WndAlert>().Show(string.Format(LanguageManager.GetWord(1002302), itemBase.ItemName),
                        LanguageManager.GetWord(1000040)
                        , LanguageManager.GetWord(1000041), null, delegate (object o)
                        {
                            UIManager.Instance.GetWndIntance<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
                        });
            return;
        }
        IsVisible = false;
    }

    void ListenSceneChanged(object obj)
    {
        if (!SceneControl.IsInBattleScene)
        {
            IsVisible = false;
        }
    }

    void ListenSelfRelive(object obj)
    {
        IsVisible = false;
    }

    /// <summary>
    /// The optional argument lets it serve both as the bagUpdate listener and as a direct call from
    /// OnShow; shows own/need in red below one and green otherwise, e.g. 0/1 red, 2/1 green.
    /// </summary>
    private void UpdateGoodInfo(object obj = null)
    {
        _cell.templateId = 1073;
        var need = 1;
        var own = BagModel.NumOwn(1073);
        _cell.SetText(string.Format("{0}/{1}", own, need));
        _cell.SetTextColor((own < need ? Color.red : Color.green));
    }

    /// <summary>
    /// 注册事件
    /// </summary>
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.onSceneLoaded, ListenSceneChanged);
        RegistEvent(EventEnum.OnPVPWaitReborn, ListenSelfRelive);
        RegistEvent(EventEnum.bagUpdate, UpdateGoodInfo);
    }

    /// <summary>
    /// The abyss boss scene uses the cached 680008 value; other scenes read the 260019 constant
    /// again on each call.
    /// </summary>
    void UpdateCountTime()
    {
        if (_worldBossModel.IsInAbyssBossBattleScene())
        {
            _countTime = _abyssBossNormalRelivecd;
        }
        else
        {
            _countTime = (int)ConfigManager.GetConfig<ConfigConstconfig>(260019).ConstValue;
        }
    }

    /// <summary>
    /// Order matters: _isInWorldBoss is set before anything reads a ReliveHelper, and the countdown
    /// is reset before the timer starts and before an auto revive may hide the window.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel => panel.OnViewShow());
        _isInWorldBoss = !_interServiceBossModel.IsInInterServiceBossBattleScene();
        UpdateReliveInfo();
        UpdateAdvanceItemList();
        UpdateCountTime();
        _timer.Start();
        CheckAutoRelive();
        UpdateGoodInfo();
    }

    /// <summary>
    /// Stops both timers so the countdown cannot fire a forced revive while the window is hidden.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel => panel.OnViewHide());
        _timer.Stop();
        _fearlessTime.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        _btnRelive.Dispose();
        _btnReliveEx.Dispose();
        _timer.Dispose();
        _fearlessTime.Dispose();
        _imgCost.Dispose();
    }
}
