/*
 * Offline-hang window that shows the remaining offline time as four digit images, the offline
 * ratio and exp text, and a scrolling list of five exp-bonus rows. InitUI wires closing, the two
 * add buttons and the GridScroller. OnShow requests fresh offline data. The offline-data, bag,
 * VIP, god book and team events all redraw both panels through UpdateOnHookPanel and
 * UpdateExpPanel. Each list row is an ExpItem cached per recycled Transform, and its SetData picks
 * the text, icon and button visibility by row index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class WndOffline : WndBase
{
    private OfflineModel _offlineModel;

    private Text _txtOnHookContent;
    private Text _txtOnHookEffiNum;
    private List<Text> _txtTipList;
    private List<IconHelper> _imgTimeList;
    private ButtonHelper _btnAdd;
    private ButtonHelper _btnAddEffi;
    private Text _txtExpContent;

    private GridScroller _gridScroller;
    private Dictionary<Transform, ExpItem> _showItemDic;

    public override void Init()
    {
        base.Init();
        _offlineModel = ModelManager.Get<OfflineModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _go.RaycastEnabled("bg", "mainBg");
        var bg = _go.Search("bg", "mask");
        bg.RaycastEnabled();
        // Both the mask and the close button only hide the window; OnHide then also hides
        // WndPopupWithBg.
        UIUtil.SetClickFunc(bg, (go) =>
        {
            IsVisible = false;
        });
        var close = _go.SearchIncludeChildren("CommonCloseBtn");
        close.RaycastEnabled();
        UIUtil.SetClickFunc(close, (go) =>
        {
            IsVisible = false;
        });

        InitOnHookPanel();
        InitExpPanel();
    }

    private void InitOnHookPanel()
    {
        var onHookPanel = _go.Search("onHookPanel");
        _txtTipList = new List<Text>(2);
        for (int i = 0; i < 2; ++i)
        {
            _txtTipList.Add(onHookPanel.Search<Text>("tip" + (i + 1)));
        }
        _txtOnHookContent = onHookPanel.Search<Text>("content");
        _txtOnHookEffiNum = onHookPanel.Search<Text>("effiTip");
        var skipCfg = ConfigManager.GetConfig<ConfigConstconfig>(250005);

        // The comma-separated const list must hold at least four ints, because all four are passed
        // to WndStore.Show in the fallback below.
        var skips = StringUtil.FormatStr2IntList(skipCfg.ConstList, ',');
        _btnAdd = new ButtonHelper(onHookPanel.Search("btnAdd"));
        _btnAdd.SetClickEvent(() =>
        {
            // Picks the first Type 20 consume config the player owns any of, in config enumeration
            // order; the ExpItem pill button sorts by ID instead. If one is owned, batch use opens
            // on that bag item; otherwise the store opens.
            var items = ConfigManager.GetConfigs<ConfigItemconsume>().Cast<ConfigItemconsume>().Where(v => v.Type == 20).ToList();
            var firstCfg = items.FirstOrDefault(v => BagModel.NumOwn(v.ID) > 0);
            if (firstCfg != null)
            {
                var expItemVo = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag).GetItemByItemID((uint)firstCfg.ID);
                ViewManager.Get<WndBatchUse>().Show(expItemVo);
                return;
            }

            UIManager.Instance.GetWndIntance<WndStore>().Show(skips[0], skips[1], skips[2], skips[3]);
        });

        _btnAddEffi = new ButtonHelper(onHookPanel.Search("btnAdd2"));
        _btnAddEffi.SetClickEvent(() =>
        {
            UIManager.Instance.GetWndIntance<WndCopy>().Show(11);
        });

        // Four digit images in order: hour tens, hour ones, minute tens, minute ones.
        _imgTimeList = new List<IconHelper>(4);
        for (int i = 0; i < 4; ++i)
        {
            _imgTimeList.Add(new IconHelper(onHookPanel.Search<Image>("timePanel/time" + i), setNativeSize: false));
        }
    }

    private void InitExpPanel()
    {
        var expPanel = _go.Search("expPanel");
        _txtExpContent = expPanel.Search<Text>("content");

        _showItemDic = new Dictionary<Transform, ExpItem>();
        var scrollView = expPanel.Search("ScrollView");
        scrollView.RaycastEnabled();
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;

        _gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        _gridScroller._grid = scrollView.Search<RectTransform>("grid");
        // ExpItem distinguishes the five indices 0 to 4, the same count as the 5 passed here.
        _gridScroller.Init(OnScrollChange, 5);
    }

    /// <summary>
    /// Recycled row Transforms are wrapped in an ExpItem once and reused; only the index passed to
    /// SetData changes what the row shows.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            var item = new ExpItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        var expItem = _showItemDic[trans];
        expItem.SetData(index);
    }

    private void UpdateOnHookPanel()
    {
        _txtTipList[0].text = LanguageManager.GetWord(1002411);
        _txtTipList[1].text = LanguageManager.GetWord(1002412);
        // Ratio is formatted with a trailing percent sign and inserted into word 710001.
        _txtOnHookContent.text = LanguageManager.GetWord(710001, string.Format("{0}%", _offlineModel.Ratio));
        // The exp count is turned into a descriptive string with "PM" appended, and the Chinese
        // unit characters 万 and 亿 are swapped for W and E.
        var str = Util.ConvertCountToStringDesc(_offlineModel.RestExp) + "PM";
        str = str.Replace("万", "W");
        str = str.Replace("亿", "E");
        _txtOnHookEffiNum.text = str;

        UpdateOfflineRestTime();
    }

    private void UpdateOfflineRestTime()
    {
        // restTime is split by dividing by 60 twice. For example, 5430 gives hour 1 and minute 30,
        // which show as digits 0, 1, 3 and 0. hour / 10 is a single digit only while hour is below
        // 100.
        var restTime = _offlineModel.OfflineRestTime;
        var hour = restTime / 60 / 60;
        var minute = restTime / 60 % 60;
        _imgTimeList[0].SetIcon("ui/offline", (hour / 10).ToString());
        _imgTimeList[1].SetIcon("ui/offline", (hour % 10).ToString());
        _imgTimeList[2].SetIcon("ui/offline", (minute / 10).ToString());
        _imgTimeList[3].SetIcon("ui/offline", (minute % 10).ToString());
    }

    private void UpdateExpPanel()
    {
        _txtExpContent.text = LanguageManager.GetWord(710002);
        // Refreshing the visible rows makes each ExpItem re-read its model, which is why every
        // listener below calls this.
        _gridScroller.RefreshCurrent();
    }

    #region 监听
    /// <summary>
    /// Each of these listeners performs the same full redraw of both panels.
    /// </summary>
    private void ListenOfflineDataUadate(object obj)
    {
        UpdateOnHookPanel();
        UpdateExpPanel();
    }

    private void ListenBagUpdate(object obj)
    {
        UpdateOnHookPanel();
        UpdateExpPanel();
    }

    private void ListenVipInfoUpdate(object obj)
    {
        UpdateOnHookPanel();
        UpdateExpPanel();
    }

    private void ListenGodBookDataUpdate(object obj)
    {
        UpdateOnHookPanel();
        UpdateExpPanel();
    }

    private void ListenTeamInfoUpdate(object obj)
    {
        UpdateOnHookPanel();
        UpdateExpPanel();
    }
    #endregion

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnOfflineInfoUpdate, ListenOfflineDataUadate);
        RegistEvent(EventEnum.bagUpdate, ListenBagUpdate);
        RegistEvent(EventEnum.OnVipInfoUpdate, ListenVipInfoUpdate);
        RegistEvent(EventEnum.OnGodBookDataUpdate, ListenGodBookDataUpdate);
        RegistEvent(EventEnum.OnSelfTeamInfoUpdate, ListenTeamInfoUpdate);
    }

    public void Show(int index)
    {
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The data is requested each time the window opens; the panels fill in when
        // OnOfflineInfoUpdate arrives.
        ModelManager.Get<OfflineMsg>().ReqOfflineData();
    }

    protected override void OnHide()
    {
        base.OnHide();
        UIManager.Instance.HideWnd<WndPopupWithBg>();
    }

    public override void Dispose()
    {
        base.Dispose();
        _imgTimeList.ForeachDispose();
        _imgTimeList.Clear();
        _btnAdd.Dispose();
    }

    #region ExpItem

    /// <summary>
    /// One bonus row of the exp list. The same instance is reused for whatever index its recycled
    /// Transform is given, so SetData must reset any state that another index may have changed.
    /// </summary>
    class ExpItem : BaseItemView
    {
        private Text _txtContent;
        private IconHelper _imgIcon;
        private ButtonHelper _btnAdd;
        private int _index;

        /// <summary>
        /// These are row indices, not bonus values; WorldLevel (3) comes before Book (4) in list
        /// order.
        /// </summary>
        private static int ExpPill = 0;
        private static int Team = 1;
        private static int Vip = 2;
        private static int WorldLevel = 3;
        private static int Book = 4;

        public ExpItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected sealed override void InitView()
        {
            base.InitView();

            _txtContent = _go.Search<Text>("dec");
            _imgIcon = new IconHelper(_go.Search("iconHelper"));
            _btnAdd = new ButtonHelper(_go.Search("btnAdd"));
            // WorldLevel has no click branch; SetData hides its button.
            _btnAdd.SetClickEvent(() =>
            {
                if (_index == ExpPill)
                {
                    // Type 21 items are sorted by ID, so the owned item with the lowest ID is used
                    // in quick use. If none is owned, the store opens with the four ints from
                    // const config 640001.
                    var items = ConfigManager.GetConfigs<ConfigItemconsume>().Cast<ConfigItemconsume>().Where(v => v.Type == 21).OrderBy(v => v.ID).ToList();
                    var firstCfg = items.FirstOrDefault(v => BagModel.NumOwn(v.ID) > 0);
                    if (firstCfg != null)
                    {
                        var expItemVo = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag).GetItemByItemID((uint)firstCfg.ID);
                        ViewManager.Get<WndQuickUseItem>().Show(expItemVo);
                        return;
                    }

                    var skips = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(640001).ConstList, ',');
                    UIManager.Instance.GetWndIntance<WndStore>().Show(skips[0], skips[1], skips[2], skips[3]);
                }
                else if (_index == Team)
                {
                    // The team panel opens only below three members, matching SetData hiding the
                    // button at three.
                    if (ModelManager.Get<TeamModel>().selfTeamPlayerList.Count < 3)
                        UIManager.Instance.ShowWnd<WndTeamPanel>();
                }
                else if (_index == Vip)
                {
                    UIManager.Instance.GetWndIntance<WndMoneyChange>().ShowVipPanel();
                }
                else if (_index == Book)
                {
                    var holyId = ConfigManager.GetConfig<ConfigConstconfig>(27002).ConstValue;
                    ViewManager.Get<WndSkillLearn>().Show(2, 0);
                }
            });
        }

        public void SetData(int index)
        {
            _index = index;
            // Wrap and button visibility are reset on every call because WorldLevel sets Overflow,
            // and Team, Book and WorldLevel may hide the button on a reused row.
            _txtContent.horizontalOverflow = HorizontalWrapMode.Wrap;
            _btnAdd.SetVisible(true);
            if (index == ExpPill)
            {
                _imgIcon.SetIcon("ui/offline", "jyjc_09");
                // The pill bonus shows only while exp_pill_data exists and expires after the
                // current server time. The item config is matched by Type 21 and Args[0] equal to
                // the active factor, and its remaining time is shown.
                if (RoleControl.SelfPlayerData.exp_pill_data != null &&
                    RoleControl.SelfPlayerData.exp_pill_data.expired_time > Util.GetServerTime())
                {
                    //经验药加成 
                    var configItemconsume = ConfigManager.GetConfigs<ConfigItemconsume>().Cast<ConfigItemconsume>()
                    .FirstOrDefault(
                        v =>
                            v.Type == 21 &&
                                Convert.ToInt32(v.Args[0]) == RoleControl.SelfPlayerData.exp_pill_data.factor);

                    if (configItemconsume != null)
                        _txtContent.text =
                            string.Format("{0}\nEXP+{1}%,剩余{2}", configItemconsume.ItemName, configItemconsume.Args[0],
                                        Util.FormatTime(RoleControl.SelfPlayerData.exp_pill_data.expired_time -
                                                            Util.GetServerTime(), TimeFormatType.Hour_Min_EX,
                                                            "{0}小时{1}分"));
                    else
                        _txtContent.text = "经验药加成\nEXP+0%";
                }
                else
                {
                    _txtContent.text = "经验药加成\nEXP+0%";
                }
            }
            else if (index == Team)
            {
                _imgIcon.SetIcon("ui/offline", "jyjc_05");
                // expList is indexed by team size minus one, so a 2-member team shows expList[1]
                // and the last entry is shown as the three-member value.
                var count = ModelManager.Get<TeamModel>().selfTeamPlayerList.Count;
                var expList = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(3014).ConstList, ',');
                if (count >= 3)
                {
                    //组队经验加成
                    _txtContent.text =
                    string.Format("组队经验加成\nEXP+{0}%, 已达上限", expList[count - 1]);
                }
                else
                {
                    _txtContent.text = string.Format("组队经验加成\nEXP+{0}%，3人队伍+{1}%", expList[count - 1], expList.Last());
                }
                _btnAdd.SetVisible(count < 3);
            }
            else if (index == Vip)
            {
                _imgIcon.SetIcon("ui/offline", "jyjc_06");
                var vipModel = ModelManager.Get<VIPModel>();
                if (vipModel.vipLv > 0)
                {
                    _txtContent.text = string.Format("VIP经验加成\nEXP+{0}%", vipModel.GetCurVipLvClientPrivilegeCount(1));
                }
                else
                {
                    _txtContent.text = "VIP经验加成\nEXP+0%，成为VIP+30%";
                }
            }
            else if (index == Book)
            {
                _imgIcon.SetIcon("ui/offline", "jyjc_10");
                var godBookModel = ModelManager.Get<GodBookModel>();
                // The const config's value is cast to a holy book id, and that book's ExpAddition
                // is the percent shown.
                var holyId = (int)ConfigManager.GetConfig<ConfigConstconfig>(27002).ConstValue;
                var ratio = ConfigManager.GetConfig<ConfigHolybook>(holyId).ExpAddition;

                if (godBookModel.IsGodBookAleadyGot(holyId))
                {
                    // Each @"""" is a single double-quote character, so the scroll name appears in
                    // quotes.
                    _txtContent.text = string.Format("天书加成\nEXP+{0}%，激活天书{1}玄心卷{2}获得", ratio, @"""", @"""");
                }
                else
                {
                    //天书加成 
                    _txtContent.text =
                        string.Format("天书加成\nEXP+0%，激活天书{0}玄心卷{1}+{2}%", @"""", @"""", ratio);
                }
                _btnAdd.SetVisible(!godBookModel.IsGodBookAleadyGot(holyId));
            }
            else if (index == WorldLevel)
            {
                _imgIcon.SetIcon("ui/offline", "jyjc_07");
                var wordLevelModel = ModelManager.Get<WorldLevelModel>();
                // Overflow is used for this three-line text and is undone by the reset at the top
                // of SetData.
                _txtContent.horizontalOverflow = HorizontalWrapMode.Overflow;
                // Argument order is exp {0}, world level {1}, skill cost {2}. Both ratios are
                // multiplied by 100 to get percents. Exp gets a "+" unless negative, since a
                // negative value carries its own minus; skill cost gets a "+" only when above
                // zero. For example, ExpRatio 0.2 shows "EXP+20%".
                _txtContent.text = string.Format("世界等级{1}级\nEXP{0}%，技能消耗{2}%\n人物等级达到110级时生效",
                    string.Format("{0}{1}", wordLevelModel.ExpRatio < 0 ? "" : "+", wordLevelModel.ExpRatio * 100),
                    wordLevelModel.WorldLevel,
                    string.Format("{0}{1}", wordLevelModel.UpGradeSkillRatio > 0 ? "+" : "",
                        wordLevelModel.UpGradeSkillRatio * 100));
                _btnAdd.SetVisible(false);
            }
        }
    }
    #endregion
}
