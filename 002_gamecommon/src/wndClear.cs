/*
 * Shows a daily activity's sweep (auto-clear) options in two panels: the left one sweeps every
 * remaining run, the right one sweeps a single run or leaves to run the activity by hand. Show
 * looks up the sweep config for the activity and opens the window, which makes OnShow redraw
 * through UpdateView; events for task, arena and bag changes redraw it while visible. Remaining
 * runs are the activity's maximum (base plus VIP extra) minus runs already used. A sweep checks
 * the VIP level, then sends the raid request either straight away for players at or above the free
 * level, or after a cost-confirm tip. Each panel lists reward items in a recycling horizontal
 * grid.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndClear : WndBase
{
    /// <summary>
    /// Reward template ids for each panel; both are filled from the same reward data.
    /// </summary>
    private List<int> _listData = new List<int>();
    /// <summary>
    /// Maps a recycled grid row's hash code to the cell wrapping it, so each row object gets one
    /// cell that is then reassigned.
    /// </summary>
    private Dictionary<int, TemplateItemCell> _dicItem = new Dictionary<int, TemplateItemCell>();
    private List<int> _listDataOne = new List<int>();
    private Dictionary<int, TemplateItemCell> _dicItemOne = new Dictionary<int, TemplateItemCell>();
    private ConfigDailyactivites _curData;
    private ConfigCleardungeon _clearData;
    #region 一键扫荡
    private TemplateItemCell _allCostCell;
    private Text _textAllDesc;
    private Text _textAllTimes;
    private Text _txtClearAll;
    private Button _btnClearAll;
    private GameObject tempGo;
    private GameObject _scrowRectGo;
    private GridScroller _gridScroller;
    #endregion

    #region 扫荡1次
    private TemplateItemCell _oneCostCell;
    private Text _textOneDesc;
    private Text _textOneTimes;
    private Button _btnClearOne;
    private Button _btnHandle;
    private GameObject tempGoOne;
    private GameObject _scrowRectGoOne;
    private GridScroller _gridScrollerOne;
    #endregion

    public override void Init()
    {
        base.Init();
        // The window is kept across scene disposal.
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        GetComponent<Button>("CommonCloseBtn").onClick.AddListener(OnClickClose);
        _allCostCell = new TemplateItemCell();
        _allCostCell.go = GetGameObject("GoLeft/goAllCost");
        _textAllDesc = GetComponent<Text>("GoLeft/textDesc");
        _textAllTimes = GetComponent<Text>("GoLeft/textTimes");
        tempGo = GetGameObject("GoLeft/scrowView/template");
        _scrowRectGo = GetGameObject("GoLeft/scrowView");
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Horizontal;
        _gridScroller._itemPrefab = tempGo;
        _gridScroller._grid = GetGameObject("GoLeft/scrowView/grid").GetComponent<RectTransform>();
        // The grid calls OnScrollChange with a row transform and data index whenever a row needs
        // its content.
        _gridScroller.Init(OnScrollChange, 0);
        _txtClearAll = GetComponent<Text>("GoLeft/btnClearAll/Text");
        _btnClearAll = GetComponent<Button>("GoLeft/btnClearAll");
        _btnClearAll.onClick.AddListener(OnClickClearAll);

        #region 
        _oneCostCell = new TemplateItemCell();
        _oneCostCell.go = GetGameObject("GoRight/goAllCost");
        _textOneDesc = GetComponent<Text>("GoRight/textDesc");
        _textOneTimes = GetComponent<Text>("GoRight/textTimes");
        tempGoOne = GetGameObject("GoRight/scrowView/template");
        _scrowRectGoOne = GetGameObject("GoRight/scrowView");
        _gridScrollerOne = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGoOne);
        _gridScrollerOne.MoveType = UIPageViewScrollType.Horizontal;
        _gridScrollerOne._itemPrefab = tempGoOne;
        _gridScrollerOne._grid = GetGameObject("GoRight/scrowView/grid").GetComponent<RectTransform>();
        _gridScrollerOne.Init(OnScrollChangeOne, 0);
        _btnClearOne = GetComponent<Button>("GoRight/btnClearOne");
        _btnClearOne.onClick.AddListener(OnClickClearOne);
        _btnHandle = GetComponent<Button>("GoRight/btnHandle");
        _btnHandle.onClick.AddListener(OnClickHandle);
        #endregion
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose()
    {
        base.Dispose();
  
        _dicItem.Clear();
        _dicItemOne.Clear();
    }

    /// <summary>
    /// All four events go to the same redraw handler and are removed in UnRegistAllEvent, so the
    /// two lists must stay paired.
    /// </summary>
    protected override void RegistEvents()
    {
        base.RegistEvents();
        EventManager.Regist(EventEnum.OnDailyTaskClear, onDailyTaskClear);
        EventManager.Regist(EventEnum.OnTaskRingUpdate, onDailyTaskClear);
        EventManager.Regist(EventEnum.OnMsgArenaInfoResponse, onDailyTaskClear);
        EventManager.Regist(EventEnum.bagUpdate, onDailyTaskClear);
    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        EventManager.UnRegist(EventEnum.OnDailyTaskClear, onDailyTaskClear);
        EventManager.UnRegist(EventEnum.OnTaskRingUpdate, onDailyTaskClear);
        EventManager.UnRegist(EventEnum.OnMsgArenaInfoResponse, onDailyTaskClear);
        EventManager.UnRegist(EventEnum.bagUpdate, onDailyTaskClear);
    }

    private void OnClickClose()
    {
        IsVisible = false;
    }

    /// <summary>
    /// Sweeps every remaining run at once; nothing happens when no runs are left.
    /// </summary>
    private void OnClickClearAll()
    {
        int count = GetHaveCount();
        if (count > 0)
        {
            ClearHandle(count);
        }
    }

    /// <summary>
    /// Sweeps a single run when at least one remains.
    /// </summary>
    private void OnClickClearOne()
    {
        int count =  GetHaveCount();
        if(count > 0)
        {
            ClearHandle(1);
        }
    }

    private void ClearHandle(int count)
    {
        //VIP等级不足时
        if (_clearData.VipLimit > ModelManager.Get<VIPModel>().vipLv)
        {
            // The tip fills the required VIP level into the message and stops the sweep.
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(660003), _clearData.VipLimit));
            return; 
        }
        int costId = _clearData.ClearCost[0];
        // ClearCost holds item id then per-run cost, and the total scales with the run count. For
        // example, 2 per run over 3 runs costs 6.
        int costValue = _clearData.ClearCost[1] * count;
        int has = BagModel.NumOwn(costId);      
        string desc = string.Format(LanguageManager.GetWord(660011), costValue);
        int zuanshi = (int)ConfigManager.GetConfig<ConfigConstconfig>(650).ConstValue;
        string zuanshiNum = LanguageManager.GetWord(660002);
        // The owned amount is capped at the cost. For example, owning 10 against a cost of 6 sends
        // 6.
        has = has > costValue ? costValue : has;
        var player = ModelManager.Get<RoleModel>().SelfScenePlayer.player;
        // At or above the free level the raid is requested without the cost tip, using the same
        // arguments.
        if (player.level >= _clearData.FreeCleanOut)
        {
            ModelManager.Get<DungeonModel>().MsgRequestRaid(_clearData.ID, has, 0, 0, count);
            return;    
        }
        // Otherwise the use-item tip shows the item cost along with constant 650 and its label,
        // and the raid is sent from its callback.
        ViewManager.Get<WndUseItemTip>().Show(costId, costValue, zuanshi, desc, zuanshiNum, id =>
        {
            ModelManager.Get<DungeonModel>().MsgRequestRaid(_clearData.ID, has, 0, 0, count);
        });
    }

    /// <summary>
    /// Hides the sweep window and starts the activity normally at the button's world position.
    /// </summary>
    private void OnClickHandle()
    {
        int count = GetHaveCount();
        if(count > 0)
        {
            IsVisible = false;
            ModelManager.Get<DailyActivitesModel>().DoAceptActivity(_curData.ID, _btnHandle.gameObject.transform.position);
        }
    }

    /// <summary>
    /// Can be negative when used runs exceed the maximum; callers act only on a positive value.
    /// </summary>
    private int GetHaveCount()
    {
        int count = ModelManager.Get<DailyActivitesModel>().GetActvityCount(_curData.ID);
        int maxTimes = GetMaxTimes();
        int leftTimes = maxTimes - count;
        return leftTimes;
    }

    /// <summary>
    /// VIP extra runs come from the activity's buy-times config when one exists, and otherwise from
    /// the activity's maximum VIP buy time.
    /// </summary>
    private int GetMaxTimes()
    {
        VIPModel vipModel = ModelManager.Get<VIPModel>();
        int privilegeAddTimes = 0;
        ConfigVipbuytimes privilegeBuyCfg = vipModel.GetVipBuyTimesCfg(_curData.ID);
        if (privilegeBuyCfg == null)
        {
            privilegeAddTimes = vipModel.GetAcitivityMaxVipBuyTime(_curData.ID);
        }
        else
        {
            privilegeAddTimes = vipModel.GetVipPrivilegesTimesByType(privilegeBuyCfg.ID);
        }
        // For example, base MaxCount 2 with 1 VIP extra gives 3 runs.
        int maxTimes = privilegeAddTimes + _curData.MaxCount;
        return maxTimes;
    }

    private void onDailyTaskClear(object obj)
    {
        // Events can arrive while the window is hidden, so only a visible window redraws.
        if (IsVisible)
        {
            UpdateView();
        }
    }

    /// <summary>
    /// Activities 34 and 20 need guild membership; without it a confirm opens the guild window and
    /// the sweep window stays shut.
    /// </summary>
    public void Show(ConfigDailyactivites data,int clear_id = 0)
    {
        if(data.ID == 34 || data.ID == 20)
        {
            if(!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
            {
                WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1000512), () =>
                {
                    ViewManager.Get<WndGuild>().IsVisible = true;
                }, null, 0, 0, ConfirmTickType.Cancel);
                return;
            }
        }
            
        _curData = data;
        if (_curData == null)
        {
            return;
        }
        //设置数据
        int clearId = _curData.ID + 1000;
        // The sweep config id defaults to the activity id plus 1000, for example 20 gives 1020,
        // unless a positive clear_id is passed.
        if (clear_id > 0)
        {
            clearId = clear_id;
        }
        _clearData = ConfigManager.GetConfig<ConfigCleardungeon>(clearId);
        // With no sweep config the window is not opened, since UpdateView reads _clearData.
        if(_clearData == null)
        {
            Log.LogError("ConfigCleardungeon donot have this ID: " + clearId);
            return;
        }
        // An open window is redrawn in place; otherwise becoming visible runs OnShow, which
        // redraws.
        if (IsVisible)
        {
            UpdateView();
            return;
        }
        IsVisible = true;
    }

    private void UpdateView()
    {
        #region 
        _listData = DailyActivitesUtil.GetRewardByLevel(_curData.reward);
        _listDataOne = DailyActivitesUtil.GetRewardByLevel(_curData.reward);
        int count = ModelManager.Get<DailyActivitesModel>().GetActvityCount(_curData.ID);
        int maxTimes = GetMaxTimes();
        int leftTimes = maxTimes - count;
        // Remaining runs are clamped at 0 for display and the cost totals, while the count labels
        // show used/max.
        leftTimes = leftTimes < 0 ? 0 : leftTimes;
        string textAllTimes = string.Format("{0}/{1}", count, maxTimes);
        string textOneTimes = string.Format("{0}/{1}", count, maxTimes);
        _textAllTimes.text = textAllTimes;
        _textOneTimes.text = textOneTimes;
        _gridScroller.UpdateItemCount(_listData.Count);
        _gridScrollerOne.UpdateItemCount(_listDataOne.Count);
        #endregion
        #region
        int costId = _clearData.ClearCost[0];
        int costValue = _clearData.ClearCost[1];
        int has = BagModel.NumOwn(costId);
        _oneCostCell.templateId = costId;
        // The single-run cell turns green when the owned amount covers one run.
        _oneCostCell.SetText(string.Format("{0}/{1}", has, costValue));
        _oneCostCell.SetTextColor((has >= costValue) ? Color.green : Color.red);

        _allCostCell.templateId = costId;
        // The all-runs cell compares the owned amount with the cost of every remaining run. For
        // example, owning 5 at 2 per run with 3 left shows 5/6 in red.
        _allCostCell.SetText(string.Format("{0}/{1}", has,costValue * leftTimes));
        _allCostCell.SetTextColor((has >= (costValue * leftTimes)) ? Color.green : Color.red);

        _textAllDesc.text = _clearData.Des;
        _textOneDesc.text = _clearData.Des;
        #endregion
        // With no runs left all three buttons are greyed out, and the click handlers also refuse
        // via GetHaveCount.
        _btnClearAll.SetGray(leftTimes == 0);
        _btnClearOne.SetGray(leftTimes == 0);
        _btnHandle.SetGray(leftTimes == 0);

        //1000以上捕获异界才有
        bool clearOK = _clearData.ID >= 1000;
        // The manual-run button appears only for sweep ids of 1000 or more, and the single-sweep
        // button moves left to make room for it.
        _btnHandle.SetActive(clearOK);
        RectTransform clearRect = _btnClearOne.gameObject.GetComponent<RectTransform>();
        if (clearRect == null)
        {
            // Without a RectTransform the method returns here, so the sweep-all label is not
            // updated.
            return;
        }
        if (clearOK)
        {
            clearRect.SetXY(-70, -220);
        }
        else
        {
            clearRect.SetXY(120, -220);
        }
        // The sweep-all label switches to the free-sweep text once the player reaches the free
        // level.
        _txtClearAll.text = ModelManager.Get<RoleModel>().SelfScenePlayer.player.level >= _clearData.FreeCleanOut ? "免费扫荡" : "一键扫荡";
    }

    /// <summary>
    /// Rows are keyed by their transform's hash code; a new row gets a cell on first use, and every
    /// call points it at the reward for the index.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        int hashCode = trans.GetHashCode();
        if (!_dicItem.ContainsKey(hashCode))
        {
            TemplateItemCell item = new TemplateItemCell();
            item.go = trans.gameObject;
            _dicItem.Add(hashCode, item);
        }
        int str = _listData[index];
        TemplateItemCell curData = _dicItem[hashCode];
        curData.templateId = str;
        
    }

    private void OnScrollChangeOne(Transform trans, int index)
    {
        int hashCode = trans.GetHashCode();
        if (!_dicItemOne.ContainsKey(hashCode))
        {
            TemplateItemCell item = new TemplateItemCell();
            item.go = trans.gameObject;
            _dicItemOne.Add(hashCode, item);
        }

        int str = _listDataOne[index];
        TemplateItemCell curData = _dicItemOne[hashCode];
        curData.templateId = str;
    }
}
