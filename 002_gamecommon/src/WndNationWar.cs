/*
 * Builds the nation war main window and two sub-panels, all reading shared state from
 * NationWarModel.CityHelper. WndNationWar creates one CityItem per city in the model and, on each
 * OnNationWarInfoUpdate event, refreshes every city marker and the map line images; while the
 * window is shown, a timer repeatedly requests fresh info. Clicking a city icon sends
 * OnNationWarCityClick with the city ID, and the window routes that ID to the detail panel's Show.
 * The progress button opens the server world level panel, which requests its list when shown and
 * fills a recycling scroll grid when the level update event arrives.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

// ------------------------------
// 详情-城池面板
// -------------------------------
public class NationWarCityDetailPanel : PanelBase
{
    /// <summary>
    /// Both the model and the message object are fetched from ModelManager in Init, so they are
    /// null until the base panel has run Init.
    /// </summary>
    private NationWarModel _nationWarModel;
    private NationWarMsg _nationWarMsg;
    /// <summary>
    /// The city currently displayed. It is set by Show before the panel becomes visible, and both
    /// UpdateCityInfo and the enter button dereference it.
    /// </summary>
    private NationWarCityVo _vo;
    private Text _txtTitle;
    private Text _txtOwnName;
    private Text _txtNum;
    /// <summary>
    /// Holds exactly three reward slots, bound to child objects "reward1" to "reward3" in Init.
    /// </summary>
    private List<IconHelper> _rewardList;
    private ButtonHelper _btnEnter;
    public NationWarCityDetailPanel(GameObject basePanel) : base(basePanel)
    {
        
    }
    protected override void Init()
    {
        base.Init();
        _nationWarModel = ModelManager.Get<NationWarModel>();
        _nationWarMsg = ModelManager.Get<NationWarMsg>();
        var mask = _basePanel.Search("mask");
        mask.RaycastEnabled();
        // Clicking the mask only hides the panel; the selected city in _vo is kept for the next
        // Show.
        UIUtil.SetClickFunc(mask, go =>
        {
            IsVisible = false;
        });
        _txtTitle = _basePanel.Search<Text>("title");
        _txtOwnName = _basePanel.Search<Text>("info1");
        _txtNum = _basePanel.Search<Text>("info2");
        _rewardList = new List<IconHelper>();
        // Child names are 1-based ("reward1"…"reward3") while list indices are 0-based, hence i+1.
        for (int i = 0; i < 3; ++i)
        {
            _rewardList.Add(new IconHelper(_basePanel.Search("reward" + (i+1)), true));
        }
        _btnEnter = new ButtonHelper(_basePanel.Search("btnEnter"));
        _btnEnter.SetClickEvent(() =>
        {
            // Entering uses whatever city _vo holds at click time, which is the last one passed to
            // Show.
            ControlManager.Get<NationWarControl>().TryEnterCity(_vo.Info.ID);
        });
    }

    /// <summary>
    /// Rebuilds every label and reward slot from _vo. It is called on show, on re-Show while
    /// already visible, and on each nation war info update, so it must tolerate being run
    /// repeatedly on the same objects.
    /// </summary>
    private void UpdateCityInfo()
    {
        _txtTitle.text = _vo.Info.CityName;
        // A city whose Camp equals the Battle value shows a fixed label instead of an owner server
        // name.
        _txtOwnName.text = _vo.Camp == (int) NationWarControl.NationWarCityType.Battle ? "未被占领" : _vo.OwnServiceName;
        // Total head count across all camps present in the city. The three branches below format
        // the text as "own camp count / total".
        var ownNum = _vo.CampNumMap.Values.Sum();
        if (ownNum == 0)
        {
            _txtNum.text = "0/0";
        }
        else if (_nationWarModel.CityHelper.MyCityCamp == 0)
        {
            // A MyCityCamp of 0 is treated as having no camp of our own, so the numerator is
            // always 0.
            _txtNum.text = string.Format("0/{0}", ownNum);
        }
        else
        {
            // Arguments are swapped in the format: {1} is our camp's count and {0} is the total.
            // Example: CampNumMap {1:3, 2:5} with MyCityCamp 2 gives "5/8"; if our camp is absent
            // from the map, the result is "0/8".
            _txtNum.text = string.Format("{1}/{0}", ownNum, _vo.CampNumMap.ContainsKey(_nationWarModel.CityHelper.MyCityCamp) ? _vo.CampNumMap[_nationWarModel.CityHelper.MyCityCamp] : 0);
        }
        
        // 奖励
        _rewardList.Foreach((v, index)=>
        {
            // Only the first three rewards can be shown. Slots past the reward count are hidden,
            // so a city with one reward shows slot 1 and hides slots 2 and 3.
            if (index < _vo.RewardList.Count)
            {
                // Each reward entry is an array indexed by the game_common.Reward enum: TypeId
                // selects the item config, Num is the amount, and Type drives the bind marker.
                var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(_vo.RewardList[index][(int) game_common.Reward.TypeId]);
                v.SetIcon(itemConfig.Icon, "", false);
                v.SetQuality(itemConfig.Quality);
                v.SetNum(_vo.RewardList[index][(int) game_common.Reward.Num]);
                // The amount label appears only for more than one item; a single item shows just
                // the icon.
                v.SetNumVisible(_vo.RewardList[index][(int) game_common.Reward.Num] > 1);
                v.SetIconBindVisible(_vo.RewardList[index][(int) game_common.Reward.Type] == 1);
                v.SetFragmentVisible(!string.IsNullOrEmpty(itemConfig.FragmentIcon));
                // The handler captures this slot's itemConfig, so every refresh re-registers the
                // click with the current item.
                v.SetClickEvent(go=>
                {
                    ViewManager.Get<WndTemplateItemTip>().Show(itemConfig, ItemMenuType.None, TipCloseOptions.Out);
                });
                v.SetVisible(true);
            }
            else
            {
                v.SetVisible(false);
            }
            
        });
    }

    #region 1. 事件监听
    /// <summary>
    /// 监听-国战信息更新
    /// </summary>
    /// <param name="obj"></param>
    private void ListenNationWarInfoUpdate(object obj)
    {
        UpdateCityInfo();
    }
    #endregion
    
    #region 2. 事件注册
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnNationWarInfoUpdate, ListenNationWarInfoUpdate);
    }
    #endregion
    /// <summary>
    /// Looks up the city by ID in the model's list. If the panel is already open, it refreshes in
    /// place; otherwise, setting IsVisible leads to OnShow, which performs the same refresh.
    /// </summary>
    public void Show(int id)
    {
        _vo = _nationWarModel.CityHelper.CityList.First(v => v.Info.ID == id);
        if (IsVisible)
        {
            UpdateCityInfo();
        }
        else
        {
            IsVisible = true;
        }
    }
    /// <summary>
    /// Refreshes on every show, so the panel reflects the model state at that moment even if update
    /// events arrived while it was hidden.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        UpdateCityInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
    
    public override void OnViewShow()
    {
        base.OnViewShow();
    }

    /// <summary>
    /// Runs when the parent window hides (WndNationWar.OnHide), and also closes this panel so it is
    /// not left open when the window comes back.
    /// </summary>
    public override void OnViewHide()
    {
        base.OnViewHide();
        IsVisible = false;
    }
    protected override void OnDispose()
    {
        base.OnDispose();
    }
}
// ------------------------------
// 详情-服务器世界等级面板
// -------------------------------
public class NationWarServerWorldLevelPanel : PanelBase
{
    private NationWarModel _nationWarModel;
    private NationWarMsg _nationWarMsg;
    private Text _txtTip;
    private Canvas _canvas;
    private GridScroller _gridScroller;
    private Dictionary<Transform, ServerItem> _showItemDic;
    public NationWarServerWorldLevelPanel(GameObject basePanel) : base(basePanel)
    {
        
    }
    protected override void Init()
    {
        base.Init();
        // The panel's own Canvas is used later to raise its sorting order above the main window.
        _canvas = _basePanel.Search<Canvas>();
        var mask = _basePanel.Search("mask");
        mask.RaycastEnabled();
        var searchBtn = _basePanel.Search<Image>("CommonCloseBtn");
        searchBtn.raycastTarget = true;
        UIUtil.SetClickFunc(searchBtn, go =>
        {
            IsVisible = false;
        });
        _nationWarModel = ModelManager.Get<NationWarModel>();
        _nationWarMsg = ModelManager.Get<NationWarMsg>();

        _txtTip = _basePanel.Search<Text>("title");
        // The constant's ConstValue is truncated to int and used as the required world level in
        // the tip text; ServerItem reads the same constant again for each row.
        int _lvLimit = (int) ConfigManager.GetConfig<ConfigConstconfig>(730004).ConstValue;
        _txtTip.text = string.Format("以下服务器世界等级均达到{0}级时开发开启:", _lvLimit);
        _showItemDic = new Dictionary<Transform, ServerItem>();
        // 滚动条
        var scrollViewGo = _basePanel.Search("ScrollView");
        // The scroller is added at runtime and configured (direction, item template, grid) before
        // Init. Init starts with 0 items, and the real count is supplied later in
        // ListenNationWarServerWorldLevelUpdate.
        _gridScroller = scrollViewGo.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scrollViewGo.SearchIncludeChildren("item");
        _gridScroller._grid = scrollViewGo.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange, 0);
    }

    /// <summary>
    /// Scroller callback that binds one visible row. Rows are reused for different indices, so each
    /// Transform gets a single ServerItem wrapper that is created once and then only re-fed data
    /// for the new index.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        ServerItem item;
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new ServerItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }

        // The index comes from the scroller and is valid only while the item count passed to
        // UpdateItemCount matches ServerWorldLevelList.Count.
        var itemVo = _nationWarModel.CityHelper.ServerWorldLevelList[index];
        var showItem = _showItemDic[trans];
        showItem.SetData(itemVo);
    }
    /// <summary>
    /// Keeps this panel 60 sorting orders above WndNationWar. For example, a window order of 100
    /// gives this canvas 200-100+60… more precisely, a window order of 100 gives this canvas 160,
    /// so it draws on top. This is re-applied on show, on end-show and on every sorting order
    /// update event.
    /// </summary>
    private void UpdateSortingOrder()
    {
        if (_canvas)
        {
            _canvas.sortingOrder = ViewManager.Get<WndNationWar>().sortingOrder + 60;
        }
        
    }
    #region 2.1 事件监听
    /// <summary>
    /// 监听-服务器等级更新
    /// </summary>
    /// <param name="obj"></param>
    private void ListenNationWarServerWorldLevelUpdate(object obj)
    {
        // Only the item count is pushed here; the rows then pull their data through
        // OnScrollChange.
        _gridScroller.UpdateItemCount(_nationWarModel.CityHelper.ServerWorldLevelList.Count, false);
    }

    private void ListenSortingOrderUpdate(object obj)
    {
        UpdateSortingOrder();
    }
    #endregion
    #region 2.2 事件注册
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnNationWarServerWorldLevelUpdate, ListenNationWarServerWorldLevelUpdate);
        RegistEvent(EventEnum.OnSortingOrderUpdate, ListenSortingOrderUpdate);
    }
    #endregion
    protected override void OnShow()
    {
        base.OnShow();
        // Each time the panel opens, it asks for the server world level list again; the grid is
        // filled when the update event above fires.
        _nationWarMsg.ReqNationWarServerWorldLevel();
        UpdateSortingOrder();
    }

    public override void OnEndShow()
    {
        UpdateSortingOrder();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
    
    public override void OnViewShow()
    {
        base.OnViewShow();
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
    }
    private class ServerItem : BaseItemView, IDisposable
    {
        private Text _txtServerName;
        private Text _txtWorldLevel;

        public ServerItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        /// <summary>
        /// Runs from the constructor, so both text references exist before SetData is ever called.
        /// </summary>
        protected sealed override void InitView()
        {
            base.InitView();
            _txtServerName = bxm.Search<Text>("serverName");
            _txtWorldLevel = bxm.Search<Text>("worldLevel");

        }

        public void SetData(CrossWorldLevel vo)
        {
            int _lvLimit = (int) ConfigManager.GetConfig<ConfigConstconfig>(730004).ConstValue;

            _txtServerName.text = GameConfig.GetServerInfoByID(vo.fore_id.ToString()).name;
            // The displayed level is capped at the limit, and the colour switches once the level
            // reaches it. With a limit of 60, a world_lv of 75 shows "60/60" in the first colour,
            // while 40 shows "40/60" in the second.
            _txtWorldLevel.text = string.Format("<color=#{2}>{0}/{1}</color>", vo.world_lv >= _lvLimit ? _lvLimit : vo.world_lv, _lvLimit, vo.world_lv >= _lvLimit ?"2da336":"f25c67");
        }
    }
}
// ------------------------------
// 国战主面板
// -------------------------------
public class WndNationWar : WndBase
{
    private NationWarModel _nationWarModel;
    private NationWarMsg _nationWarMsg;
    private ButtonHelper _btnRank;
    private ButtonHelper _btnMapDetail;
    private ButtonHelper _btnProgress;
    private ButtonHelper _btnHelper;
    private List<CityItem> _cityItemList;
    /// <summary>
    /// Caches an IconHelper per line image name under "linePanel". Entries are created lazily in
    /// UpdateLine and disposed in Dispose.
    /// </summary>
    private Dictionary<string, IconHelper> _lineMap;

    private Timer _timer;
    private List<PanelBase> _panelList;
    private NationWarCityDetailPanel _nationWarCityDetailPanel;
    private NationWarServerWorldLevelPanel _nationWarServerWorldLevelPanel;
    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _nationWarModel = ModelManager.Get<NationWarModel>();
        _nationWarMsg = ModelManager.Get<NationWarMsg>();
        _lineMap = new Dictionary<string, IconHelper>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        // Builds one CityItem per city in the model, each bound to a child named "cityPanel/city"
        // plus the city ID. The prefab therefore needs one such object for every city ID the model
        // contains.
        _cityItemList = _nationWarModel.CityHelper.CityList.Select(v => new CityItem(_go.Search("cityPanel/city"+v.Info.ID), v.Info.ID)).ToList();
        _btnRank = new ButtonHelper(_go.Search("btnRank"));
        _btnMapDetail = new ButtonHelper(_go.Search("btnMapHelp"));
        _btnProgress = new ButtonHelper(_go.Search("btnProgress"));
        _btnHelper = new ButtonHelper(_go.Search("btnHelp"));
        var help = _go.Search<Text>("btnHelp/Text");
        help.horizontalOverflow = HorizontalWrapMode.Overflow;
        _btnRank.SetClickEvent(() =>
        {
            UIManager.Instance.ShowWnd<WndNationWarRank>();
        });
        _btnMapDetail.SetClickEvent(() =>
        {
            UIManager.Instance.ShowWnd<WndNationWarMapHelp>();
        });
        _btnProgress.SetClickEvent(() =>
        {
            // The world level panel performs its own data request in OnShow, so the button only
            // has to make it visible.
            _nationWarServerWorldLevelPanel.IsVisible = true;
        });
        
        _btnHelper.SetName(LanguageManager.GetWord(790101));
        _btnHelper.SetClickEvent(() =>
        {
            ViewManager.Get<WndPopup>().Show("规则", LanguageManager.GetWord(790102), false, null);
        });
        
        

        // Both panels are added to _panelList, which is how they receive the window's show, hide
        // and dispose calls.
        InitNationWarCityDetailPanel();
        InitNationWarServerWorldLevelPanel();
        // 开启定时器获取信息
        _timer = new Timer();
        // The callback sends ReqNationWarInfo. The timer is started only in OnShow and stopped in
        // OnHide, so polling happens only while the window is shown.
        _timer.Set(5f, i =>
        {
            _nationWarMsg.ReqNationWarInfo();
        });
    }

    private void InitNationWarCityDetailPanel()
    {
        var detailsPanel = _go.Search("detailsPanel");
        _nationWarCityDetailPanel = new NationWarCityDetailPanel(detailsPanel);
        _panelList.Add(_nationWarCityDetailPanel);
    }
    private void InitNationWarServerWorldLevelPanel()
    {
        var detailsPanel = _go.Search("serverWorldLevelPanel");
        _nationWarServerWorldLevelPanel = new NationWarServerWorldLevelPanel(detailsPanel);
        _panelList.Add(_nationWarServerWorldLevelPanel);
    }

    private void UpdateCity()
    {
        _cityItemList.Foreach(v=>v.Update());
    }

    /// <summary>
    /// Runs in two passes. First, every line of every city is reset to its "_0" image. Then the
    /// lines of cities whose OwnServiceId equals the logged-in server's ID are set to "_4". The
    /// order matters: if a line is shared with another city, the second pass wins, and lines of
    /// cities this server no longer owns drop back to "_0".
    /// </summary>
    private void UpdateLine()
    {
        // The logged-in server ID is converted to int here because OwnServiceId is compared as a
        // number.
        var serverId = Convert.ToInt32(ModelManager.Get<LoginModel>().loginedServerForeId);
        _nationWarModel.CityHelper.CityList
            .Foreach(v =>
            {
                v.LineList.Foreach(vv =>
                {
                    if (!_lineMap.ContainsKey(vv))
                    {
                        var img = _go.Search<Image>("linePanel", vv);
                        _lineMap.Add(vv, new IconHelper(img, false));
                    }

                    var iconHelper = _lineMap[vv];
                    iconHelper.SetIcon("ui/nationwar", vv + "_0");
                });
            });
        
        _nationWarModel.CityHelper.CityList
            .Foreach(v =>
            {
                if (v.OwnServiceId == serverId)
                {
                    v.LineList.Foreach(vv =>
                    {
                        if (!_lineMap.ContainsKey(vv))
                        {
                            var img = _go.Search<Image>("linePanel", vv);
                            _lineMap.Add(vv, new IconHelper(img, false));
                        }

                        var iconHelper = _lineMap[vv];
                        iconHelper.SetIcon("ui/nationwar", vv + "_4");
                    });
                }
            });
    }
    #region 1. 事件监听

    /// <summary>
    /// 监听-国战更新信息
    /// </summary>
    /// <param name="obj"></param>
    private void ListenNationWarInfoUpdate(object obj)
    {
        UpdateCity();
        UpdateLine();
    }

    /// <summary>
    /// 监听-城池点击
    /// </summary>
    /// <param name="obj"></param>
    private void ListenNationWarCityClick(object obj)
    {
        // The payload is the int city ID that CityItem sends on icon click.
        _nationWarCityDetailPanel.Show((int)obj);
    }

    #endregion

    #region 2. 事件注册

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnNationWarInfoUpdate, ListenNationWarInfoUpdate);
        RegistEvent(EventEnum.OnNationWarCityClick, ListenNationWarCityClick);
    }

    #endregion

    protected override void OnShow()
    {
        base.OnShow();
        // Propagates the window show to the sub-panels before the cities and lines are refreshed
        // from current model data.
        _panelList.Foreach(panel=>panel.OnViewShow());
        UpdateCity();
        UpdateLine();
        _timer.Start(true);
        // A static one-shot flag: the rank window opens once on this show, and the flag is then
        // cleared so later shows do not reopen it.
        if (NationWarModel.ShouldShowRankView)
        {
            UIManager.Instance.ShowWnd<WndNationWarRank>();
            NationWarModel.ShouldShowRankView = false;
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel => panel.OnViewHide());
        // Stopping the timer here ends the periodic info requests while the window is hidden.
        _timer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();
        // Sub-panels, city items and cached line icons are disposed and their collections cleared,
        // followed by the buttons and the timer.
        _panelList.ForeachDispose();
        _panelList.Clear();
        _cityItemList.ForeachDispose();
        _cityItemList.Clear();
        _lineMap.Values.ForeachDispose();
        _lineMap.Clear();
        _btnRank.Dispose();
        _btnMapDetail.Dispose();
        _btnProgress.Dispose();
        _btnHelper.Dispose();
        _timer.Dispose();
    }

    private class CityItem:Disposable
    {
        private GameObject _go;
        private int _id;
        private Text _txtServerName;
        private Text _txtNum;
        private IconHelper _imgServerNameBg;
        private GameObject _imgNumBg;
        private Slider _bloodSlider;
        private IconHelper _imgBlood;
        private IconHelper _imgCity;
        private GameObject _campPiePanel;
        private SpringGUI.PieGraph _pieGraph;
        private UIEffectHelper _effectHelper;
        public CityItem(GameObject go, int id)
        {
            _go = go;
            _id = id;
            _imgServerNameBg = new IconHelper(_go.Search<Image>("serverNameBg"), false);
            _imgNumBg = _go.Search("bg");
            _txtServerName = _go.Search<Text>("serverName");
            _txtNum = _go.Search<Text>("num");
            _bloodSlider = _go.Search<Slider>("blood");
            _imgBlood = new IconHelper(_go.Search<Image>("blood", "Fill"));
            _imgCity = new IconHelper(_go.Search<Image>("icon"));
            _imgCity.GetIconImage().rectTransform.localScale = Vector3.one;
            _imgCity.SetClickEvent(g=>
            {
                EventManager.Send(EventEnum.OnNationWarCityClick, _id);
            });
            _effectHelper = new UIEffectHelper();
        }

        /// <summary>
        /// Re-reads this city from the model by ID on every call, so it always reflects the latest
        /// info update rather than a stored reference.
        /// </summary>
        public void Update()
        {
            var model = ModelManager.Get<NationWarModel>();
            var cityVo = model.CityHelper.CityList.First(v => v.Info.ID == _id);
            // The city's Camp value selects a ConfigNationalwarui row, which supplies the city
            // icon for each size, the blood bar image, and (in the pie below) each camp's colour.
            var camp = ConfigManager.GetConfig<ConfigNationalwarui>(cityVo.Camp);
            var iconName = camp.BigCity;
            if (cityVo.Info.CityType == (int) NationWarControl.CityType.Small)
            {
                iconName = camp.SmallCity;
            }
            else if(cityVo.Info.CityType == (int) NationWarControl.CityType.Middle)
            {
                iconName = camp.MidlleCity;
            }
            _imgCity.SetIcon("ui/nationwar", iconName);
            _imgBlood.SetIcon("ui/nationwar", camp.Blood, false);
            _bloodSlider.value = (float)(cityVo.BossLeftHp / cityVo.BossMaxHp);
            _txtServerName.text = cityVo.OwnServiceName;
            var allNum = cityVo.CampNumMap.Values.Sum();

            var loginedServerForeId = ModelManager.Get<LoginModel>().loginedServerForeId;
            // True when the logged-in server is this city's origin server; in that case a base
            // suffix is inserted between the city name and the count.
            var yunwei = loginedServerForeId == cityVo.OriginServiceId;
            
            // The format order is name, suffix, count: {0} is the name, {2} the suffix and {1} the
            // count. Example: a total of 7 on our own origin city gives name + suffix + "(7)"; a
            // total of 0 drops the count entirely.
            _txtNum.text = string.Format("{0}{2}{1}", cityVo.Info.CityName, allNum > 0 ? string.Format("({0})", allNum) : "", yunwei ? "-基地" : "");
            var sceneId = SceneControl.CurScene.SceneId;
            // The effect is keyed by the path "cityPanel/" + object name. The same key is used to
            // hide it, so only the city whose SceneID matches the current scene shows the effect.
            if (cityVo.Info.SceneID == sceneId)
            {
                var effectId = ConfigManager.GetConfig<ConfigConstconfig>(730007).ConstList;
                _effectHelper.AddEffect<WndNationWar>(effectId, "cityPanel/"+_go.name, new Vector2(-2, 2), null);
            }
            else
            {
                _effectHelper.HideEffect("cityPanel/"+_go.name);
            }

            _imgServerNameBg.SetIcon("ui/nationwar", cityVo.OriginServiceId == ModelManager.Get<LoginModel>().loginedServerForeId ? "qita_0012_1" : "qita_0010_1");
            // Unowned cities (Camp equal to Battle) hide both the server name and its background.
            var noneOwn = cityVo.Camp == (int) NationWarControl.NationWarCityType.Battle;
            _txtServerName.SetActive(!noneOwn);
            _imgServerNameBg.SetVisible(!noneOwn);
            // True when any camp in the head count map differs from the owning camp. The pie is
            // shown only in that case.
            var haveOtherCamp = cityVo.CampNumMap.Keys.Any(v => v != cityVo.Camp);
            if (haveOtherCamp && cityVo.CampNumMap.Count > 0)
            {
                // The pie object is created lazily on first need and then reused. Its radius is
                // fixed at creation from the city type: Big uses 60/54, and any other type uses
                // 32/27 plus six times the type value, so a type value of 1 gives a radius of 38
                // and a hollow width of 33.
                if (_campPiePanel == null)
                {
                    _campPiePanel = new GameObject("campPiePanel");
                    _go.AddChild(_campPiePanel);
                    _campPiePanel.transform.localPosition = _imgCity.GameObject.transform.localPosition + new Vector3(0, 6.5f);

                    _pieGraph = _campPiePanel.AddComponent<SpringGUI.PieGraph>();
                    _pieGraph.raycastTarget = false;
                    _pieGraph.PieRadius = cityVo.Info.CityType == (int)NationWarControl.CityType.Big ? 60 : 32 + cityVo.Info.CityType * 6;
                    _pieGraph.HollowWidth = cityVo.Info.CityType == (int)NationWarControl.CityType.Big ? 54 : 27 + cityVo.Info.CityType * 6;
                    _pieGraph.BoomDegree = 10;
                    _pieGraph.Smooth = 100;
                    _pieGraph.BrokenLineWidth = 0;
                    _pieGraph.IsShowPercnet = false;

                }

                // The pie is hidden while its data is rebuilt; its final visibility is set after
                // the block below.
                _campPiePanel.SetActive(false);

                var sum = cityVo.CampNumMap.Values.Sum();
                List<int> numList = new List<int>();
                List<float> percentList = new List<float>();
                List<Color> colorList = new List<Color>();
                List<string> colorr = new List<string>();
                
                cityVo.CampNumMap.Foreach(v =>
                 {
                     numList.Add(v.Value);
                     // Each camp's share as a percentage of the total. For example, counts 3 and 1
                     // give 75 and 25.
                     percentList.Add(v.Value*1.0f/sum*100);
                     var camp1 = ConfigManager.GetConfig<ConfigNationalwarui>(v.Key);
                     var color = ColorUtil.HtmlColorToUnityColor(camp1.CircleColor);
                     colorr.Add(camp1.CircleColor);
                     colorList.Add(color);
                 });
                
                // Old slices are cleared before injecting, so slices from previous updates do not
                // accumulate.
                _pieGraph.ClearData();
                _pieGraph.Inject(numList, percentList, colorList);
                
            }

            // This check also covers the case where the pie exists from an earlier update but no
            // other camp is present now, so it gets hidden.
            if (_campPiePanel != null)
            {
                _campPiePanel.SetActive(haveOtherCamp && cityVo.CampNumMap.Count > 0);
            }
        }

        /// <summary>
        /// Releases the icon helpers and the effect helper created in the constructor.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            _imgBlood.Dispose();
            _imgCity.Dispose();
            _effectHelper.Dispose();
            _imgServerNameBg.Dispose();
        }
    }
    
}
