/*
 * Shows two reward lists. ViewLevelYuanbao fills a scroll of LevelYuanbaoItewView rows from
 * RewardControl. Each row pairs a reward with the reward named by its config's AboutReward, and
 * the row can be collapsed, which hides the second part and changes its height. ViewLoginReward
 * builds one LoginAwardItemView per login-type config. It reuses item objects across activations
 * and hides the spares by giving them a null config. Both views repaint their rows on the
 * RewardUpdate event. They register for it in OnActive and unregister in OnDeactive, so the
 * handlers are only live while the view is active.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scroll view for level rewards. The rows can be collapsed and share their collapsed flags through
/// the RewardControl.
/// </summary>
public class ViewLevelYuanbao : ToggleView
{
    private RewardControl _control;
    private MonmentScrollView<LevelYuanbaoItewView> _scroll;
    protected override void InitView()
    {
        _control = ControlManager.Get<RewardControl>();

        _scroll = new MonmentScrollView<LevelYuanbaoItewView>();
        _scroll.gameObject = GetGameObject("scroll");
        _scroll.itemGo = GetGameObject("scroll/awardPrefab");
        // The template row is hidden, so that only the clones made by the scroll are shown.
        _scroll.itemGo.SetActive(false);
        _scroll.callBack = OnValueChange;

        GridLayoutGroup grid = GetComponent<GridLayoutGroup>("scroll/grid");
        // The grid component is turned off, so it does not arrange the rows itself. Rows have
        // varying heights (400 or 160 from GetHeight).
        if (null != grid)
        {
            grid.enabled = false;
        }
    }
    protected override void OnActive()
    {
        // The old rows are cleared before the data is set again, so reopening the view starts from
        // a fresh list.
        _scroll.Clear();
        _scroll.SetData(_control.GetNeedShowRewards());

        EventManager.Regist(EventEnum.RewardUpdate, OnRewardUpdate);
    }
    protected override void OnDeactive()
    {
        // Called before the event is unregistered, on every deactivation.
        _control.ClearContractMap();

        EventManager.UnRegist(EventEnum.RewardUpdate, OnRewardUpdate);
    }
    private void OnRewardUpdate(object obj)
    {
        _scroll.Refresh(true);
    }

    /// <summary>
    /// Binds a scroll slot by indexing into _control.levelGiftRewards. An index past its end is
    /// logged, and the item keeps whatever it showed before.
    /// </summary>
    private void OnValueChange(int index, LevelYuanbaoItewView item)
    {
        if(index >= _control.levelGiftRewards.Count)
        {
            Log.LogError("scroll error  index = " + index);
            return;
        }

        item.onClickBigAndSmall = OnClickBigAndSmall;
        item._control = _control;
        // Set last, because the RewardID setter reads _control and needs it already assigned.
        item.RewardID = _control.levelGiftRewards[index];
    }
    private void OnClickBigAndSmall(LevelYuanbaoItewView item)
    {
        // Flips the collapsed flag of this one reward only; other rows keep theirs.
        _control.SetContract(item.RewardID, !_control.IsContract(item.RewardID));
        _scroll.Refresh(true);
    }
}

/// <summary>
/// One row with two parts: a level reward ("lev") and a linked second reward ("yuanbao"). Each part
/// has its own item cells, claim button and got icon.
/// </summary>
public class LevelYuanbaoItewView : BaseMomentItem
{
    public RewardControl _control;
    private RewardModel _mod;

    private GameObject _cellPrefab;
    private GameObject _goLev;
    private GameObject _goYuanbao;
    private GameObject _goLevCellParent;
    private GameObject _goYuanbaoCellParent;
    /// <summary>
    /// Cell pools for the two parts. _cells0 holds at most 5 visible cells and _cells1 at most 4.
    /// Cells are reused between bindings and never removed.
    /// </summary>
    private List<TemplateItemCell> _cells0;
    private List<TemplateItemCell> _cells1;

    private UIButton _btnLevGet;
    private UIButton _btnYuanGet;
    private UIButton _btnBigAndSmall;
    private Text _txtTitle;
    private GameObject _goGotLev;
    private GameObject _goGotYuanbao;

    public Action<LevelYuanbaoItewView> onClickBigAndSmall;
    private int _rewardID;
    private int _yuanbaoRewardID;

    protected override void InitView()
    {
        _mod = ModelManager.Get<RewardModel>();

        _cellPrefab = GetGameObject("cellPrefab");
        _cellPrefab.SetActive(false);

        _goLev = GetGameObject("lev");
        _goLevCellParent = GetGameObject("lev/itemlist");
        _txtTitle = GetComponent<Text>("lev/title");
        _goGotLev = GetGameObject("lev/gotIcon");

        _goYuanbao = GetGameObject("yuanbao");
        _goYuanbaoCellParent = GetGameObject("yuanbao/itemlist");
        _goGotYuanbao = GetGameObject("yuanbao/gotIcon");

        _cells0 = new List<TemplateItemCell>();
        _cells1 = new List<TemplateItemCell>();

        _btnLevGet = UIButton.Get(GetGameObject("lev/button"));
        _btnLevGet._onClick = OnClickLevGet;
        _btnYuanGet = UIButton.Get(GetGameObject("yuanbao/button"));
        _btnYuanGet._onClick = OnClickYuanGet;
        _btnBigAndSmall = UIButton.Get(GetGameObject("lev/btnBigAndSmall"));
        _btnBigAndSmall._onClick = OnClickBigAndSmall;
    }


    /// <summary>
    /// 400 when expanded and 160 when collapsed. It reads the same flag that the RewardID setter
    /// uses to hide the second part.
    /// </summary>
    public override float GetHeight()
    {
        bool contract = _control.IsContract(_rewardID);
        if (!contract)
        {
            return 400f;
        }
        else
        {
            return 160f;
        }
    }


    public int RewardID 
    {
        get { return _rewardID; }
        // Setting the ID repaints the whole row. With no config, the linked ID and the title value
        // fall back to 0.
        set 
        {
            _rewardID = value;
            ConfigReward config = ConfigManager.GetConfig<ConfigReward>(_rewardID);
            _yuanbaoRewardID = config == null ? 0 : config.AboutReward;
            // The title value is element [0][2] of the parsed Condition. For example, a Condition
            // that parses to [[1,2,30]] puts 30 into the format string.
            _txtTitle.text = string.Format(LanguageManager.GetWord(1001811), config == null ? 0 : StringUtil.FormatStr2Int2D(config.Condition)[0][2]);

            bool contract = _control.IsContract(_rewardID);
            // A collapsed row hides the second part but still fills its cells below.
            _goYuanbao.SetActive(!contract);

            ShowCells(_goLevCellParent, _cells0, _rewardID, 5);
            ShowCells(_goYuanbaoCellParent, _cells1, _yuanbaoRewardID, 4);

            bool hasGot = _mod.HasGot(_rewardID);
            // Claimed rewards swap the button for the got icon. An unclaimed but not yet claimable
            // reward keeps the button, shown gray.
            _btnLevGet.gameObject.SetActive(!hasGot);
            if (_btnLevGet.gameObject.activeSelf)
            {
                _btnLevGet.isGray = !_mod.CanGet(_rewardID);
            }
            _goGotLev.SetActive(hasGot);

            hasGot = _mod.HasGot(_yuanbaoRewardID);
            _btnYuanGet.gameObject.SetActive(!hasGot);
            if (_btnYuanGet.gameObject.activeSelf)
            {
                _btnYuanGet.isGray = !_mod.CanGet(_yuanbaoRewardID);
            }
            _goGotYuanbao.SetActive(hasGot);
        }
    }

    /// <summary>
    /// Returns the pooled cell at index and activates it. Past the pool's end, it clones
    /// _cellPrefab under parent and appends the clone, so indexes must be asked for in order from
    /// 0.
    /// </summary>
    private TemplateItemCell Get(List<TemplateItemCell> cells, int index, GameObject parent)
    {
        TemplateItemCell ret = null;
        if (index < cells.Count)
        {
            ret = cells[index];
            ret.go.SetActive(true);
        }
        else
        {
            ret = new TemplateItemCell();
            ret.go = UGUITools.AddChild(parent, _cellPrefab);
            cells.Add(ret);
        }
        return ret;
    }
    /// <summary>
    /// Fills cells with the reward's career-specific awards, capped at numMax. For example, 7
    /// awards with numMax 5 fill 5 cells, and 3 awards leave pooled cells 3 onward hidden. With
    /// showEmpty, exactly numMax cells are shown, and the slots without an award get template 0 and
    /// count 0.
    /// </summary>
    private void ShowCells(GameObject parent, List<TemplateItemCell> cells, int rewardID, int numMax, bool showEmpty = false)
    {
        ConfigReward cfg = ConfigManager.GetConfig<ConfigReward>(rewardID);
        List<List<int>> list = cfg == null ? null : RewardModel.GetAwardsByCareer(cfg);
        int count = list == null ? 0 : list.Count;
        if (showEmpty) 
        {
            count = numMax;
        }
        else
        {
            count = Mathf.Min(count, numMax);
        }

        int index = 0;
        for (index = 0; index < count; ++index)
        {
            TemplateItemCell cell = Get(cells, index, parent);
            if (null == list || index >= list.Count)
            {
                cell.templateId = 0;
                cell.count = 0;
                continue;
            }
            List<int> item = list[index];
            // Each award entry is read as [templateId, count].
            cell.templateId = item[0];
            cell.count = item[1];
        }

        // Hides pooled cells left over from an earlier binding with more awards.
        for (int i = index; i < cells.Count; ++i)
        {
            cells[i].go.SetActive(false);
        }
    }
    private void OnClickBigAndSmall(GameObject go)
    {
        if (onClickBigAndSmall != null) 
        {
            onClickBigAndSmall(this);
        }
    }
    private void OnClickLevGet(GameObject go)
    {
        _mod.ReqGet(_rewardID);
    }
    /// <summary>
    /// A missing config for the linked reward makes the click do nothing.
    /// </summary>
    private void OnClickYuanGet(GameObject go)
    {
        ConfigReward cfg = ConfigManager.GetConfig<ConfigReward>(_yuanbaoRewardID);
        if (cfg == null) 
        {
            return;
        }
        // The price is checked before the claim request; the request uses _yuanbaoRewardID.
        bool canBuy = BuyUtil.CheckBuy(1, cfg.Price, true, true);
        if (!canBuy) 
        {
            return;
        }
        _mod.ReqGet(_yuanbaoRewardID);
    }
}

/// <summary>
/// Login reward list. It is laid out by a GridLayoutGroup whose height is set by hand to fit the
/// shown items.
/// </summary>
public class ViewLoginReward : ToggleView
{
    private List<LoginAwardItemView> _items = new List<LoginAwardItemView>();

    private GameObject _itemPrefab;
    private ScrollRect _scroll;
    private GridLayoutGroup _grid;
    public int type;




    protected override void InitView()
    {
        base.InitView();
        _scroll = GetComponent<ScrollRect>("scroll");
        _grid = GetComponent<GridLayoutGroup>("scroll/grid");
        _itemPrefab = GetGameObject("scroll/awardPrefab");
    }

    protected override void OnActive()
    {
        EventManager.Regist(EventEnum.RewardUpdate, OnRewardUpdate);

        // The login configs are read fresh on each activation, so items follow any change in that
        // list.
        List<ConfigReward> cfgs = RewardModel.awardTypeMap[RewardType.Login];
        int index = 0;
        for (int i = 0; i < cfgs.Count; ++i)
        {
            ConfigReward cfg = cfgs[i];
            LoginAwardItemView item = null;
            // Item objects are reused by position and cloned only when the list grows.
            if (index < _items.Count)
            {
                item = _items[index];
            }
            else
            {
                item = new LoginAwardItemView(UGUITools.AddChild(_grid.gameObject, _itemPrefab));
                item.type = type;
                _items.Add(item);
            }

            item.info = cfg;
            ++index;
        }

        RectTransform rtGrid = _grid.transform as RectTransform;
        UIUtil.SetY(rtGrid, 0f);
        // Grid height is count × cell height plus count × spacing. For example, 5 items with 120
        // cells and 10 spacing give 650. The grid is also moved back to the top.
        UIUtil.SetHeight(rtGrid, _grid.cellSize.y * index + _grid.spacing.y * Math.Max(0, index));

        for ( ; index < _items.Count; ++index)
        {
            // A null info makes the setter hide the spare item.
            _items[index].info = null;
        }
    }

    protected override void OnDeactive()
    {
        EventManager.UnRegist(EventEnum.RewardUpdate, OnRewardUpdate);
    }

    private void OnRewardUpdate(object obj)
    {
        for (int i = 0; i < _items.Count; ++i)
        {
            // Assigning info to itself re-runs the setter, which repaints the item's claimed and
            // claimable state.
            _items[i].info = _items[i].info;
        }
    }

    public override void OnDispose()
    {
        // Only the references are dropped here; the item GameObjects are not destroyed here.
        _items.Clear();
    }
}

/// <summary>
/// Plain wrapper around one cloned login-reward object. It is repainted wholly through the info
/// setter.
/// </summary>
public class LoginAwardItemView
{
    public int type;



    private List<TemplateItemCell> _cells = new List<TemplateItemCell>();

    private GameObject _go;
    private GameObject _cellPrefab;
    private GameObject _gotIcon;
    private RectTransform _rtCells;
    private Text _title;
    private UIButton _btn;
    private ConfigReward _info;

    public LoginAwardItemView(GameObject go)
    {
        _go = go;
        _cellPrefab = UGUITools.Find(_go, "itemlist/itemPrefab");
        // The cell template's parent is used as the container for the cloned cells.
        _rtCells = _cellPrefab.transform.parent as RectTransform;
        _gotIcon = UGUITools.Find(_go, "gotIcon");
        _title = UGUITools.GetComponent<Text>(_go, "title");
        _btn = UIButton.Get(UGUITools.Find(_go, "button"));
        _btn._onClick = OnClickGet;
    }

    /// <summary>
    /// Returns a pooled cell or clones a new one under the template's parent. Callers activate it,
    /// and must ask for indexes in order from 0.
    /// </summary>
    private TemplateItemCell GetCell(int index)
    {
        TemplateItemCell cell = null;
        if (index < _cells.Count)
        {
            cell = _cells[index];
        }
        else
        {
            cell = new TemplateItemCell();
            cell.go = UGUITools.AddChild(_rtCells.gameObject, _cellPrefab);
            _cells.Add(cell);
        }
        return cell;
    }
    public void OnDestroy()
    {
        // The null guard lets a second call return without destroying again.
        if (null == _go)
        {
            return;
        }
        GameObject.Destroy(_go);
        _go = null;
        _title = null;
        _info = null;
    }

    public ConfigReward info
    {
        get { return _info; }
        set
        {
            // A null value hides the whole object and leaves i at 0, so the loop below hides every
            // pooled cell.
            _info = value;
            _go.SetActive(null != _info);

            int i = 0;
            if (null != _info)
            {
                // The number after the first word is element [0][2] of the parsed Condition. For
                // example, [[1,2,40]] shows 40.
                int neeedLev = StringUtil.FormatStr2Int2D(_info.Condition)[0][2];
                _title.text = LanguageManager.GetWord(BRIBETECWordID.L_1001275) + neeedLev + LanguageManager.GetWord(BRIBETECWordID.L_1001051);

                List<List<int>> list = RewardModel.GetAwardsByCareer(_info);
                if (null != list)
                {
                    // At most 4 award cells are shown; extra awards are not displayed.
                    int maxNum = 4;
                    for (; i < list.Count && i < maxNum; ++i)
                    {
                        TemplateItemCell cell = GetCell(i);
                        cell.go.SetActive(true);
                        cell.templateId = list[i][0];
                        cell.count = list[i][1];
                    }
                }

                RewardModel model = ModelManager.Get<RewardModel>();
                if (model.HasGot(_info.ID))
                {
                    _gotIcon.gameObject.SetActive(true);
                    _btn.gameObject.SetActive(false);
                }
                else
                {
                    _gotIcon.gameObject.SetActive(false);
                    _btn.gameObject.SetActive(true);
                    // An unclaimed reward keeps the button visible but gray while CanGet is false.
                    UGUITools.SetGray(_btn.gameObject, !model.CanGet(_info.ID));
                }
            }
            for (; i < _cells.Count; ++i)
            {
                _cells[i].go.SetActive(false);
            }

            UIUtil.SetX(_rtCells, 148f);
        }
    }

    private void OnClickGet(GameObject go)
    {
        RewardModel model = ModelManager.Get<RewardModel>();
        // Already-claimed rewards and rewards not yet claimable send no request.
        if (model.HasGot(_info.ID))
        {
            return;
        }
        if (model.CanGet(_info.ID))
        {
            model.ReqGet(_info.ID);
        }
    }
}
