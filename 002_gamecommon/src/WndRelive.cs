/*
 * Death and revive window. On show it fills the kill text, the special-scene cost, a row of
 * recommended feature shortcuts from config and the revival-item count, then starts a countdown
 * that calls HandleExitRelive when it runs out. In the snow mountain and desert scenes the exit
 * button is hidden and the countdown length comes from config. The relive button sends a paid
 * revival request only in special dungeon scenes, and it closes the window unless the money check
 * fails. When enabled in settings, auto-revive fires at the end of OnShow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class WndRelive: WndBase
{
    private List<PanelBase> _panelList = null;
    private Text _txtKillInfo;
    private Text _txtCostInfo;
    private Text _txtReliveTip;
    private IconHelper _imgCost;
    private ButtonHelper _btnRelive;

    private ButtonHelper _btnReliveEx;
    private Timer _timer;
    private int _countTime;

    #region 副本活动推荐
    /// <summary>
    /// One recommended-feature shortcut: it shows a mainui config's icon and title image and, on
    /// click, opens the window named by the config's moduleName. A click before SetData does
    /// nothing.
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
            _imgIcon = new IconHelper(UnityUtils.Search(gameObject, "icon"), true);
            _imgText = new IconHelper(UnityUtils.Search<Image>(gameObject, "imgText"), true);
            UIButton.Get(_gameObject);
            gameObject.SetClickFunc(go =>
            {
                if (_config != null)
                {
                    UIManager.Instance.OpenWndByID(_config.moduleName);
                }
            });
        }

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
    #endregion
    
   
    
    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();

    }
    

    /// <summary>
    /// Revival price for the current scene: the inception scene reads const 290002, the desert and
    /// snow mountain scenes read const 370009, and any other scene costs 0. The inception check
    /// comes first, so it takes priority.
    /// </summary>
    int GetCost()
    {
        
        if(SceneControl.IsInInceptionScene)
        {
            return (int)ConfigManager.GetConfig<ConfigConstconfig>(290002).ConstValue;
        }
        if (ModelManager.Get<DungeonGradientRewardModel>().IsInDesertScene() ||
            ModelManager.Get<DungeonGradientRewardModel>().IsInSnowMoutainScene())
        {
            return (int)ConfigManager.GetConfig<ConfigConstconfig>(370009).ConstValue;
        }
        
        return 0;
        
    }


    /// <summary>
    /// This is true in the same three scenes that GetCost prices; only in these does the window
    /// show a cost and send a revival request when relive is clicked.
    /// </summary>
    bool InSpecialDungeonScene()
    {
        bool inSnowMountain = ModelManager.Get<DungeonGradientRewardModel>().IsInSnowMoutainScene();
        bool inDesert = ModelManager.Get<DungeonGradientRewardModel>().IsInDesertScene();
        return SceneControl.IsInInceptionScene || inSnowMountain || inDesert;
    }

    private List<int> _advanceIdList;
    private GridLayoutGroup _advanceLayout;
    private GameObject _advanceItemTemplate;
    private List<AdvanceItem> _advanceItemList;
    protected override void InitUI()
    {
        base.InitUI();
        _go.RaycastEnabled("bgs","mask");
        
        var btnClose = _go.SearchIncludeChildren("CommonCloseBtn");
        btnClose.RaycastEnabled();
        btnClose.SetClickFunc(go => { IsVisible = false; });
        // With the close button hidden, the window is left only through the two action buttons,
        // the countdown, auto-revive or the PVP event.
        btnClose.SetActive(false);

        _txtKillInfo = _go.Search<Text>("killInfo");
        _txtCostInfo = _go.Search<Text>("costInfo");
        _txtReliveTip = _go.Search<Text>("reliveTip");

        _imgCost = new IconHelper(_go.Search<Image>("imgCost"), true);
        _btnRelive = new ButtonHelper(_go.Search("btnCancel"));
        _btnReliveEx = new ButtonHelper(_go.Search("btnConfirm"));
        _btnRelive.SetClickEvent(HandleExitRelive);
        _btnReliveEx.SetClickEvent(HandleRelive);

        _timer = new Timer();
        // Each tick decrements _countTime and then updates the tip. When the count reaches 0, the
        // timer stops and the exit path runs instead, so a start of 30 exits on the 30th tick and
        // never displays 0. The tip text first changes on the first tick, not at show time.
        _timer.Set(1,i =>
        {
            --_countTime;
            if(_countTime <= 0)
            {
                _timer.Stop();
                HandleExitRelive();
                return;
            }
            _txtReliveTip.text =string.Format(LanguageManager.GetWord(1001755),_countTime) ;
        });

        // These are the ids of the ConfigMainui entries to recommend, read once from the
        // comma-separated list in const 260002.
        _advanceIdList = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(260002).ConstList, ',');
        
        _advanceItemList = new List<AdvanceItem>();
        // Copies of this template are instantiated and added under the same rewardLayout grid.
        _advanceItemTemplate = UnityUtils.Search(_go, "ScrollView","rewardLayout", "reward");
        _advanceLayout = UnityUtils.Search<GridLayoutGroup>(_go, "ScrollView","rewardLayout");

        var item = UGUITools.Find(_go, "item");
        // The cell shows the owned count of one bag item against a need of 1 and is filled by
        // UpdateGoodInfo.
        _cell = new TemplateItemCell();
        _cell.go = item;
    }

    /// <summary>
    /// Because this goes through HandleRelive, outside special scenes auto-revive only closes the
    /// window without sending a request.
    /// </summary>
    void CheckAutoRelive()
    {
        if (SettingModel.IsAutoRelive)
        {
            HandleRelive();
        }
    }

    //更新复活面板数据
    void UpdateReliveInfo()
    {
        // The format is built from two localized parts with a colour hex string between them, and
        // the string stored by SetParam fills its placeholder.
        string warnStr = LanguageManager.GetWord(1001756) + ColorUtil.ToHexString(ColorUtil.Colors32[17]) + LanguageManager.GetWord(1001757);
        _txtKillInfo.text = string.Format(warnStr, _skillNameStr);
        

        // Outside special scenes the cost icon and cost text keep whatever they showed before.
        if (InSpecialDungeonScene())
        {
            var itemExC =ConfigManager.GetConfig<ConfigItemBase>(1) as ConfigItemmoney;
            // The money config's specialIcon holds the folder under ui/ at index 0 and the icon
            // name at index 1.
            _imgCost.SetIcon("ui/" + itemExC.specialIcon[0], itemExC.specialIcon[1]);
            _txtCostInfo.text = string.Format("{0}", GetCost());
        }
    }

    /// <summary>
    /// Surplus items beyond the id count are hidden, and new items are instantiated from the
    /// template when the list is shorter. The first needCount items are then filled and shown in id
    /// order.
    /// </summary>
    private void UpdateAdvanceItemList()
    {
        int curCount = _advanceItemList.Count;
        int needCount = _advanceIdList.Count;
        if (curCount > needCount)
        {
            for (int i = needCount; i < curCount; i++)
            {
                _advanceItemList[i].SetVisible(false);
            }
        }
        else if (curCount < needCount)
        {
            for (int i = curCount; i < needCount - curCount; i++)
            {
                var go = Object.Instantiate(_advanceItemTemplate);
                _advanceLayout.AddChild(go);
                _advanceItemList.Add(new AdvanceItem(go));
            }
        }

        for (int i = 0; i < needCount; i++)
        {
            _advanceItemList[i].SetData(ConfigManager.GetConfig<ConfigMainui>(_advanceIdList[i]));
            _advanceItemList[i].SetVisible(true);
        }
    }
    
    /// <summary>
    /// In the inception scene a revival request of type 4 is sent before closing; elsewhere the
    /// window simply closes.
    /// </summary>
    void HandleExitRelive()
    {
        if (SceneControl.IsInInceptionScene)
        {
            ModelManager.Get<SceneModel>().MsgDoRevival(4);
        }
        IsVisible = false;
    }

    void HandleRelive()
    {
        // The check blocks only when the player owns less of money type 2 than GetCost and also
        // cannot use a revival card. For example, a cost of 50 with 30 owned and no card shows a
        // tip and leaves the window open.
        if (InSpecialDungeonScene())
        {
            int curMoneyEx = ModelManager.Get<BagModel>().OwnMoneyEx(2);
            if (curMoneyEx < GetCost() && !ModelManager.Get<SceneModel>().IsCanUseRevivalCard())
            {
                UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1001754));
                return;
            }

            // The inception scene sends revival type 3, while the desert and snow mountain scenes
            // send type 0.
            if (SceneControl.IsInInceptionScene)
            {
                ModelManager.Get<SceneModel>().MsgDoRevival(3);
            }
            else
            {
                ModelManager.Get<SceneModel>().MsgDoRevival(0);
            }
        }

        IsVisible = false;
    }

    /// <summary>
    /// Bound to OnPVPWaitReborn in RegistEvents, so that event closes the window.
    /// </summary>
    private void ListenSelfRelive(object obj)
    {
        IsVisible = false;
    }




    private String _skillNameStr;
    /// <summary>
    /// paramlist[0], when given, is the text inserted by UpdateReliveInfo. It is reset to empty
    /// first so a value from an earlier call does not carry over.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        _skillNameStr = "";
        if (paramlist.Length > 0)
        {
            _skillNameStr = paramlist[0].ToString();
        }
    }
    
     //物品信息更新
    private TemplateItemCell _cell;
    /// <summary>
    /// Shows the owned count of item 1073 against a need of 1, in green when at least one is owned
    /// and red otherwise. The optional argument lets this both handle bagUpdate events and be
    /// called directly on show.
    /// </summary>
    void UpdateGoodInfo(object obj = null)
    {
        _cell.templateId = 1073;
        int needNum = 1;
        int numex = BagModel.NumOwn(1073, true);
      
        _cell.SetText(string.Format("{0}/{1}",numex ,needNum ));
        _cell.SetTextColor((numex < needNum) ? Color.red : Color.green);
    }
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnPVPWaitReborn, ListenSelfRelive);
        RegistEvent(EventEnum.bagUpdate, UpdateGoodInfo);
    }

    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel => panel.OnViewShow());

        UpdateReliveInfo();
        UpdateAdvanceItemList();
        // The default count of 30 is set before Start and may be replaced below for desert or snow
        // mountain. Each tick reads _countTime, so the later value still applies.
        _countTime = 30;
        _timer.Start(false);

        UpdateGoodInfo();
        bool inSnowMountain = ModelManager.Get<DungeonGradientRewardModel>().IsInSnowMoutainScene();
        bool inDesert = ModelManager.Get<DungeonGradientRewardModel>().IsInDesertScene();
        if (inSnowMountain || inDesert)
        {
            _btnRelive.SetVisible(false);
            // Only the confirm button remains in these scenes, under a new label.
            _btnReliveEx.SetName(LanguageManager.GetWord(1001758));
            if (inSnowMountain)
            {
                _countTime = (int) ConfigManager.GetConfig<ConfigConstconfig>(370013).ConstValue;
            }
            else if (inDesert)
            {
                _countTime = (int) ConfigManager.GetConfig<ConfigConstconfig>(370010).ConstValue;
            }
        }
        else
        {
            _btnRelive.SetVisible(true);
        }

        // Auto-revive runs after every other setup step, so with the setting on the window can
        // close within this same call.
        CheckAutoRelive();
    }

    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel => panel.OnViewHide());
        // Stopping the timer keeps the countdown from calling HandleExitRelive while the window is
        // hidden.
        _timer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();

        _btnRelive.Dispose();
        _btnReliveEx.Dispose();

        _timer.Dispose();
        _imgCost.Dispose();
        _cell.Dispose();
    }
}
