/*
 * Shows the Asgard boss panel: a header with the current boss's icon, name and health bar, plus
 * two tabs that switch between a drop-reward list and a damage ranking. The header reads its data
 * from AsgardModel.BossInfo and the monster and resource configs. AsgardRewardPanel fills a
 * horizontal scroller with drop-list ids for the current floor. AsgardKillPanel rebuilds a top-ten
 * damage list from the first tracked monster's hurt list whenever damage or character events
 * arrive. Both child panels bind each scroller cell to a cached wrapper keyed by its Transform, so
 * each cell gets one wrapper that is reused.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

/// <summary>
/// Owns the two child panels and the two tab buttons; the tab handlers and OnShow keep exactly one
/// tab selected and only its panel visible.
/// </summary>
public class AsgardBossPanel : PanelBase
{
    private GameObject _head;
    private Text _bossName;
    private Slider _hpBar;
    private IconHelper _bossIcon;
    private Text _content;

    private AsgardRewardPanel _rewardPanel;
    private AsgardKillPanel _killPanel;

    private ButtonHelper _rewardTab;
    private ButtonHelper _killTab;

    public AsgardBossPanel(GameObject go) : base(go) { }

    /// <summary>
    /// Looks up every child by its path under the panel root, so renaming or moving a node in the
    /// prefab leaves the matching field null.
    /// </summary>
    protected override void Init()
    {
        base.Init();

        _bossName = _basePanel.Search<Text>("head/name");
        // The head and the icon get separate click handlers: the head walks to the boss, and the
        // icon targets it.
        _bossIcon = new IconHelper(_basePanel.Search<Image>("head/mask/icon"), true);

        _head = _basePanel.Search("head");
        UIUtil.SetClickFunc(_head, OnHeadClickHandler);
        UIUtil.SetClickFunc(_bossIcon.GameObject, OnBossIconClickHandler);

        _hpBar = _basePanel.Search<Slider>("head/Slider");

        _rewardPanel = new AsgardRewardPanel(_basePanel.Search("rewardPanel"));
        _killPanel = new AsgardKillPanel(_basePanel.Search("killPanel"));

        _rewardTab = new ButtonHelper(_basePanel.Search("rewardTab"));
        _killTab = new ButtonHelper(_basePanel.Search("killTab"));

        _rewardTab.SetClickEvent(OnRewardTabClickHandler);
        _killTab.SetClickEvent(OnKillTabClickHandler);
    }

    private void OnRewardTabClickHandler()
    {
        _rewardTab.Selected();
        _killTab.UnSelected();

        _rewardPanel.SetVisible(true);
        _killPanel.SetVisible(false);
    }

    private void OnKillTabClickHandler()
    {
        _rewardTab.UnSelected();
        _killTab.Selected();

        _rewardPanel.SetVisible(false);
        _killPanel.SetVisible(true);
    }

    /// <summary>
    /// Turns auto-fight off (0) before pathing so the walk is not interrupted, then walks to a
    /// type-2 point of the current floor. Auto-fight is turned back on (1) only when the move
    /// reports arrival; if the path fails, it stays off.
    /// </summary>
    private void OnHeadClickHandler(GameObject go)
    {
        AsgardModel model = ModelManager.Get<AsgardModel>();
        if(model == null)
        {
            return;
        }
        ControlManager.Get<RoleControl>().SetAutoFight(0);
        model.GotoPoint(2, () =>
        {
            ControlManager.Get<RoleControl>().SetAutoFight(1);
        });
    }

    /// <summary>
    /// Targets the first entry of RoleControl.MonsterList, which is taken to be the boss. When the
    /// list is empty, monster stays null and nothing is selected.
    /// </summary>
    private void OnBossIconClickHandler(GameObject go)
    {
        RoleControl ctrl = ControlManager.Get<RoleControl>();

        uint id = 0;
        RoleMonster monster = null;
        if (ctrl.MonsterList.Count > 0)
        {
            monster = ctrl.MonsterList.First();
            id = monster._id;
        }
        if (monster != null)
        {
            ctrl.SetSelectdAttacker(id);
        }
    }

    /// <summary>
    /// Declared virtual so a subclass can add refresh steps; the base version only redraws the
    /// header when the model exists.
    /// </summary>
    public virtual void RefreshUI()
    {
        AsgardModel model = ModelManager.Get<AsgardModel>();
        if (model == null)
        {
            return;
        }

        UpdateBossInfo();
    }

    /// <summary>
    /// Leaves the header unchanged if any link in the chain is missing: model, BossInfo, monster
    /// config keyed by BossInfo.CId, or resource model config keyed by the monster's ResID.
    /// </summary>
    public void UpdateBossInfo()
    {
        AsgardModel model = ModelManager.Get<AsgardModel>();
        if(model == null)
        {
            return;
        }
        if(model.BossInfo == null)
        {
            return;
        }

        ConfigMonster conf = ConfigManager.GetConfig<ConfigMonster>(model.BossInfo.CId);
        if(conf == null)
        {
            return;
        }

        ConfigResmodel resConf = ConfigManager.GetConfig<ConfigResmodel>(conf.ResID);
        if(resConf == null)
        {
            return;
        }

        _bossIcon.SetIcon("ui/bossicon", resConf.HeadIcon);
        _bossName.text = conf.Name;
        // Hp and HpLimit are doubles, so the division keeps its fraction before the cast; for
        // example, Hp 3000 with HpLimit 12000 sets the slider to 0.25.
        _hpBar.value = (float)(model.BossInfo.Hp / model.BossInfo.HpLimit);
    }

    /// <summary>
    /// Every time the panel opens, it resets to the reward tab, whatever tab was selected when it
    /// was last hidden.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();

        _rewardTab.Selected();
        _killTab.UnSelected();

        _rewardPanel.SetVisible(true);
        _killPanel.SetVisible(false);

        RefreshUI();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
    }

    protected override void OnDispose()
    {
        base.OnDispose();

        _bossIcon.Dispose();

        _rewardTab.Dispose();
        _killTab.Dispose();
    }
}

/// <summary>
/// Shows the drop rewards for the floor held in AsgardModel.CurrentFloor: one fixed "must drop"
/// cell and a scroller of possible drops.
/// </summary>
class AsgardRewardPanel : PanelBase
{
    private TemplateItemCell _cell;
    private GridScroller _rewardScroller;
    private Dictionary<Transform, TemplateItemCell> _showItemDic;
    /// <summary>
    /// Set in OnShow and read by DoScroll, so scroller callbacks rely on OnShow having loaded a
    /// config first.
    /// </summary>
    private ConfigAsgardconfig _config;

    public AsgardRewardPanel(GameObject go) : base(go)
    { }

    protected override void Init()
    {
        base.Init();

        _showItemDic = new Dictionary<Transform, TemplateItemCell>();

        _cell = new TemplateItemCell();
        // The must-drop cell wraps an existing scene object rather than a scroller item.
        _cell.go = _basePanel.Search("mustDrop/item");

        GameObject go = _basePanel.Search("maybeDrop/rewardScroll");
        // The scroller is added at runtime and wired to the "prefab" child and "grid" rect before
        // Init, which registers OnScrollChange as the per-cell callback.
        _rewardScroller = go.AddComponent<GridScroller>();
        _rewardScroller.MoveType = UIPageViewScrollType.Horizontal;
        _rewardScroller._itemPrefab = go.SearchIncludeChildren("prefab");
        _rewardScroller._grid = go.Search<RectTransform>("grid");
        _rewardScroller.Init(OnScrollChange);
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
    }

    protected override void OnShow()
    {
        base.OnShow();

        AsgardModel model = ModelManager.Get<AsgardModel>();
        if(model == null)
        {
            return;
        }
        // Floor numbers double as ConfigAsgardconfig IDs, so CurrentFloor selects the row
        // directly. If no row matches, the list keeps its previous contents.
        _config = ConfigManager.GetConfig<ConfigAsgardconfig>(model.CurrentFloor);
        if (_config == null)
        {
            return;
        }
        // Cross-server play picks between two list variants by the day's group number: group 1
        // uses the InterService lists, and any other group uses the 4InterService lists. DoScroll
        // repeats this same choice, so the two must stay in step.
        if (RoleControl.InCrossServer)
        {
            int groupNum = InterServiceModel.GetDailyInterServiceDailyActivityGroupNum((int)EInterServiceType.Asgard);
            _cell.templateId = groupNum == 1 ? _config.BossMustDropListInterService : _config.BossMustDropList4InterService;
            List<int> dropList = groupNum == 1 ? _config.BossDropListInterService : _config.BossDropList4InterService;
            if(dropList == null)
            {
                return;
            }
            // Only the count is pushed here; the scroller then calls OnScrollChange for each
            // visible index to fill in the ids.
            _rewardScroller.UpdateItemCount(dropList.Count);
        }
        else
        {
            _cell.templateId = _config.BossMustDropList;
            List<int> dropList = _config.BossDropList;
            if(dropList == null)
            {
                return;
            }
            _rewardScroller.UpdateItemCount(dropList.Count);
        }

    }

    /// <summary>
    /// Wraps a Transform the first time it is seen, so later callbacks for the same Transform reuse
    /// its cell.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            TemplateItemCell cell = new TemplateItemCell();
            cell.go = trans.gameObject;
            _showItemDic.Add(trans, cell);
        }

        DoScroll(trans, index);
    }

    /// <summary>
    /// Re-selects the drop list on each call rather than caching it, so it follows the same server
    /// and group rules as OnShow. Indexes beyond the list are ignored.
    /// </summary>
    protected virtual void DoScroll(Transform trans, int index)
    {
        List<int> ids = null;
        if (RoleControl.InCrossServer)
        {
            int groupNum = InterServiceModel.GetDailyInterServiceDailyActivityGroupNum((int)EInterServiceType.Asgard);
            ids = groupNum == 1 ? _config.BossDropListInterService : _config.BossDropList4InterService;
        }
        else
        {
            ids = _config.BossDropList;
        }

        if(index >= ids.Count)
        {
            return;
        }

        TemplateItemCell cell = _showItemDic[trans];
        // Setting templateId on the wrapper is what refreshes that item's display.
        cell.templateId = ids[index];
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();

        _cell.Dispose();
    }
}

/// <summary>
/// Ranks up to ten players by the damage recorded on the first monster in RoleControl.MonsterList,
/// shown in a vertical scroller.
/// </summary>
class AsgardKillPanel : PanelBase
{
    private GridScroller _rankScroller;
    private Dictionary<Transform, KillInfoItem> _showItemDic;
    /// <summary>
    /// Rebuilt on every Refresh; scroller indexes map straight into this list, so index 0 is the
    /// top damage.
    /// </summary>
    private List<DamageInfoData> _killerList;
    public AsgardKillPanel(GameObject go) : base(go) { }

    protected override void Init()
    {
        base.Init();

        _showItemDic = new Dictionary<Transform, KillInfoItem>();
        _killerList = new List<DamageInfoData>();

        GameObject rankGo = _basePanel.Search("ScrollView");
        _rankScroller = rankGo.AddComponent<GridScroller>();
        _rankScroller.MoveType = UIPageViewScrollType.Vertical;
        _rankScroller._itemPrefab = rankGo.SearchIncludeChildren("item");
        _rankScroller._grid = rankGo.Search<RectTransform>("grid");
        _rankScroller.Init(OnScrollChange);

    }

    /// <summary>
    /// Creates the row view lazily per Transform, then binds the data entry at this index with its
    /// rank.
    /// </summary>
    void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            KillInfoItem item = new KillInfoItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }

        if(index >= _killerList.Count)
        {
            return;
        }

        KillInfoItem itemData = _showItemDic[trans];
        itemData.SetData(_killerList[index], index);
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        // Character creation and deletion clear the row cache before refreshing, so rows are
        // rebuilt against fresh objects. Damage updates only refresh the data.
        EventManager.Regist(EventEnum.onCreatedChar, OnCreateCharHandler);
        EventManager.Regist(EventEnum.UpdateDamageInfo, UpdateDamageInfoHandler);
        EventManager.Regist(EventEnum.onDelChar, OnDelCharHandler);
    }

    private void OnCreateCharHandler(object obj)
    {
        _showItemDic.Clear();
        Refresh();
    }

    private void OnDelCharHandler(object obj)
    {
        _showItemDic.Clear();
        Refresh();
    }

    private void UpdateDamageInfoHandler(object obj)
    {
        Refresh();
    }

    protected override void OnShow()
    {
        base.OnShow();

        Refresh();
    }

    /// <summary>
    /// With no model or no BossInfo, it returns before clearing, so the previous ranking stays on
    /// screen.
    /// </summary>
    void Refresh()
    {
        AsgardModel model = ModelManager.Get<AsgardModel>();
        if (model == null || model.BossInfo == null)
        {
            return;
        }

        _killerList.Clear();

        RoleControl ctrl = ControlManager.Get<RoleControl>();
        uint id = 0;
        RoleMonster master = null;
        if (ctrl.MonsterList.Count > 0)
        {
            master = ctrl.MonsterList.First();
            id = master._id;
        }
        if (master != null
            && master.RoleBaseData.SyncData != null
            && master.RoleBaseData.SyncData.fight_info != null
            && master.RoleBaseData.SyncData.fight_info.hurtlist != null)
        {
            // The hurt list is enumerated as a generic object map; entries whose value is not a
            // HateData are skipped.
            Dictionary<object, object>.Enumerator e = master.RoleBaseData.SyncData.fight_info.hurtlist.GetMapIEnumerator();
            while (e.MoveNext())
            {
                HateData pHateData = e.Current.Value as HateData;

                if (pHateData != null)
                {
                    DamageInfoData data = new DamageInfoData();
                    // Marks the local player's own entry by comparing its uid with
                    // RoleControl.SelfPlayerID.
                    data.isSelf = pHateData.obj_uid == RoleControl.SelfPlayerID;
                    data.playerId = pHateData.obj_uid;
                    data.name = pHateData.obj_name;
                    data.value = pHateData.hurt_value;
                    data.masteruid = id;
                    _killerList.Add(data);
                }
            }

            // The sort is descending by damage, so the largest hitter lands at index 0 and gets
            // rank 1.
            _killerList = _killerList.OrderByDescending(v => v.value).ToList();
        }

        // Keeps the first ten; with 14 entries, RemoveRange(10, 4) drops the four lowest.
        if (_killerList.Count > 10)
        {
            _killerList.RemoveRange(10, _killerList.Count - 10);
        }

        _rankScroller.UpdateItemCount(_killerList.Count);
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
    }
}

/// <summary>
/// One ranking row showing the rank, name and formatted damage.
/// </summary>
class KillInfoItem : BaseItemView
{
    private Text _rank;
    private Text _name;
    private Text _score;
    public KillInfoItem(GameObject go) : base(go, null)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();

        _rank = bxm.Search<Text>("rank");
        _name = bxm.Search<Text>("name");
        _score = bxm.Search<Text>("score");
    }

    /// <summary>
    /// Rank is shown one-based: index 0 displays "1".
    /// </summary>
    public void SetData(DamageInfoData data, int rank)
    {
        if(data == null)
        {
            return;
        }
        _rank.text = (rank + 1).ToString();
        _name.text = data.name;
        _score.text = FormatDamage(data.value);
    }

    /// <summary>
    /// From 100000 upward, damage is shown in units of ten thousand with a "w" suffix, truncated;
    /// for example, 256789 becomes "25w". Smaller values are shown as plain integers, so 99999
    /// stays "99999".
    /// </summary>
    string FormatDamage(double damage)
    {
        if(damage >= 100000)
        {
            return string.Format("{0}w", (int)(damage / 10000));
        }
        return ((int)damage).ToString();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
