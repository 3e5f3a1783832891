/*
 * Drives a window that lists five ruin stages, their activity rewards and star-count rewards, and
 * lets the player challenge or clear the selected stage. Showing the window requests data from
 * LostSkyRuinModel, and the OnGetLostSkyRuinData event then fills the stage items, sums their
 * stars into _totalStar, sizes both reward scrollers, picks a default stage and refreshes the
 * description. The scrollers call back per visible cell, and views are cached per Transform and
 * rebound from model data each time. The challenge and clear buttons both act on _curSelectItem,
 * and clearing runs level, VIP, power and item checks before a raid request is sent.
 * LostSkyRuinItem keeps the selected index in a static field so that icons that finish loading
 * later still get the right gray state.
 */
using System.Collections.Generic;
using DG.Tweening;
using game_common;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndLostSkyRuin : WndBase
{
    private  LostSkyRuinModel _model;
    private ButtonHelper _btnChallenage;
    private ButtonHelper _btnClear;
    private GridScroller _rewardScroller;
    private GridScroller _starRewardScroller;
    private List<LostSkyRuinItem> _runinItems;
    private Text _desc;
    private Text _myPowerText;
    /// <summary>
    /// Cell views keyed by the scroller's reused Transforms, so each pooled cell gets one wrapper
    /// that is rebound on every scroll callback.
    /// </summary>
    private Dictionary<Transform ,TemplateItemCell> _showItems;
    private LostSkyRuinItem _curSelectItem;
    private Dictionary<Transform, LostRuinStarRewardItem> _showStarRewardItems;
    /// <summary>
    /// Sum of the stars over all stages, read by each star reward cell to decide whether its
    /// threshold is reached.
    /// </summary>
    private int _totalStar;
    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<LostSkyRuinModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _runinItems = new List<LostSkyRuinItem>();
        _showItems = new Dictionary<Transform, TemplateItemCell>();
        _showStarRewardItems = new Dictionary<Transform, LostRuinStarRewardItem>();
        _btnChallenage = new ButtonHelper(UnityUtils.Search(_go,"btnGo"));
        _desc = UnityUtils.Search<Text>(_go, "desc");
        _myPowerText = UnityUtils.Search<Text>(_go, "power");
        _btnClear = new ButtonHelper(UnityUtils.Search(_go,"btnClear"));
        // Five stage nodes are expected, named level1 to level5, while item Index and the click
        // parameter are zero-based, so level3 carries index 2.
        for (int i = 0; i < 5; i++)
        {
            var level = i + 1;
            var obj = UnityUtils.Search(_go,string.Format("Levels/level{0}", level));
            var item = new LostSkyRuinItem(obj);
            item.Index = i;
            _runinItems.Add(item);
            // The index is stored as the click parameter and read back from UIEventListener._param
            // in OnRuinItemClickedHandler.
            UIUtil.SetClickFunc(obj, OnRuinItemClickedHandler, i);
        }
        var rewardList = UnityUtils.Search(_go, "itemScroll");

        _rewardScroller = rewardList.AddComponent<GridScroller>();
        _rewardScroller.MoveType = UIPageViewScrollType.Horizontal;

        _rewardScroller._itemPrefab = rewardList.SearchIncludeChildren("CommonItemCell");
        _rewardScroller._grid = rewardList.Search<RectTransform>("grid");
        _rewardScroller.Init(OnRewardScrollChanged);
        var starRewardList = UnityUtils.Search(_go, "starRewardScroll");
        _starRewardScroller = starRewardList.AddComponent<GridScroller>();
        _starRewardScroller.MoveType = UIPageViewScrollType.Horizontal;
        _starRewardScroller._itemPrefab = starRewardList.SearchIncludeChildren("item");
        _starRewardScroller._grid = starRewardList.Search<RectTransform>("grid");
        _starRewardScroller.Init(OnStarRewardScrollChanged);
        _btnChallenage.SetClickEvent(OnButtonChallengeClickedHandler);
        _btnClear.SetClickEvent(OnButtonClearClickedHandler);
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        RegistEvent(EventEnum.OnGetLostSkyRuinData, OnGetLostSkyRuinDataHandler);
    }

    private void OnRewardScrollChanged(Transform trans, int index)
    {
        // Wrappers are created on a Transform's first appearance only; later callbacks for the
        // same pooled cell reuse it.
        if (!_showItems.ContainsKey(trans))
        {
            var item = new TemplateItemCell();
            item.go = trans.gameObject;
            _showItems.Add(trans, item);
        }
        var list = _model.GetActivityReward(23);
        if (list == null)
        {
            return;
        }
        // A callback for an index past the reward list leaves the cell showing whatever it had
        // before.
        if (index >= list.Count)
        {
            return;
        }
        var cell = _showItems[trans];
        cell.templateId = list[index];
    }

    private void OnStarRewardScrollChanged(Transform trans, int index)
    {
        if (!_showStarRewardItems.ContainsKey(trans))
        {
            var item = new LostRuinStarRewardItem(trans.gameObject);
            _showStarRewardItems.Add(trans, item);
        }
        var dict = _model.GetStarRewards();
        if (dict == null)
        {
            return;
        }
        var pair = new KeyValuePair<int, List<int>>();
        int i = 0;
        // The dictionary has no index access, so it is walked in enumeration order and the pair at
        // position index is taken, e.g. index 2 is the third pair enumerated.
        foreach (var p in dict)
        {
            if(i == index)
            {
                pair = p;
                break;
            }
            i++;
        }
        var itemView = _showStarRewardItems[trans];
        itemView.SetData(pair, _totalStar, index);
    }

    private void OnGetLostSkyRuinDataHandler(object obj)
    {
        var dataList = _model.GetLostRuinDataList();
        // The total is reset and summed before the reward scrollers are updated, so any star
        // reward cell refreshed from here on compares against the new total.
        _totalStar = 0;
        for (int i = 0; i < dataList.Count; i++)
        {
            // Data entries map by position onto the five stage items, so entry 0 fills level1.
            _runinItems[i].SetData(dataList[i]);
            _totalStar += dataList[i].star;
        }
        UpdateStarReward();
        SelectDefault(dataList);
        UpdateRewardCount();
        UpdateDesc();
        if(_curSelectItem != null)
        {
            var config = ConfigManager.GetConfig<ConfigCleardungeon>(32);
            // Once a stage is selected, the clear button label is one of two literal strings,
            // chosen by whether the role level reaches the config's FreeCleanOut level.
            _btnClear.SetName(RoleControl.SelfData._level >= config.FreeCleanOut? "免费扫荡" : "扫荡");
        }


    }

    /// <summary>
    /// Picks the first stage with the fewest stars; the strict comparison keeps ties on the
    /// earliest one, so stars 3,1,1,2 select index 1, and an empty list falls back to index 0.
    /// </summary>
    private void SelectDefault(List<LostRuinData> list)
    {
        var index = 0;
        var minStar = int.MaxValue;
        for (int i = 0; i < list.Count; i++)
        {
            if(list[i].star < minStar)
            {
                minStar = list[i].star;
                index = i;
            }
        }
        DoSelect(index);
    }

    private void DoSelect(int index)
    {
        // Re-selecting the already selected index does nothing, which keeps its scale tween from
        // replaying; otherwise the old item is deselected first.
        if(_curSelectItem != null)
        {
            if(_curSelectItem.Index == index)
            {
                return;
            }
            _curSelectItem.Select(false);
        }
        _curSelectItem = _runinItems[index];
        _curSelectItem.Select(true);
    }

    private void UpdateDesc()
    {
        var config = ConfigManager.GetConfig<ConfigDungeoncopy>(23);
        if(config == null)
        {
            return;
        }
        _desc.text = config.description;
        var k = ConfigManager.GetConfig<ConfigConstconfig>(41011).ConstValue;
        // The required power is the model's standard power scaled by a config constant and cast to
        // int, dropping the fraction: a constant of 1.2 with a standard of 10000 gives 12000. The
        // text shows it beside the player's current combat power.
        var standardPower = (int)(k*_model.GetStandardPower());
        var curPower = ModelManager.Get<RoleModel>().SelfScenePlayer.player.combat;
        _myPowerText.text = string.Format(LanguageManager.GetWord(160016),standardPower, curPower);

    }

    private void UpdateStarReward()
    {
        var dict = _model.GetStarRewards();
        if (dict == null)
        {
            return;
        }
        _starRewardScroller.UpdateItemCount(dict.Count);
    }

    private void UpdateRewardCount()
    {
        var list = _model.GetActivityReward(23);
        if(list == null)
        {
            return;
        }
        _rewardScroller.UpdateItemCount(list.Count);
    }

    private void OnButtonChallengeClickedHandler()
    {
        // Scene transfer is checked before anything else, so a blocked transfer shows its error
        // even when no stage is selected.
        if (!SceneControl.CanTransfer())
        {
            QuickTips.ShowErrorMsg(1018);
            return;
        }

        if(_curSelectItem == null)
        {
            return;
        }
        var selectRuinId = _curSelectItem.RuinData.id;
        //却费消耗
        if (_curSelectItem.RuinData.star > 0)
        {
            var costMoney = _model.GetCostMoney(selectRuinId);
             System.Action onOkClicked = () =>
             {
                // This check runs when OK is pressed and reads the item selected at that moment,
                // while the id sent is the one captured at click time; three or more stars refuses
                // entry.
                if(_curSelectItem.RuinData.star >= 3)
                {
                    QuickTips.ShowErrorMsg(660005);
                    return;
                }
                _model.RequestEnterSkyRuinCopy(selectRuinId); 
             };

            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042),
            string.Format(LanguageManager.GetWord(160014), costMoney),
            onOkClicked,confirmTickType:ConfirmTickType.Cancel);
            return;
        }
        _model.RequestEnterSkyRuinCopy(selectRuinId);
    }

    private void OnButtonClearClickedHandler()
    {
        if(_curSelectItem == null)
        {
            return;
        }
        var ruinId = _curSelectItem.RuinData.id;
        // Clearing is refused at three stars, then allowed only when current combat power is at
        // least the scaled standard power computed as in UpdateDesc; otherwise the required power
        // is shown.
        if(_curSelectItem.RuinData.star >= 3)
        {
            QuickTips.ShowErrorMsg(660005);
            return;
        }
        var k = ConfigManager.GetConfig<ConfigConstconfig>(41011).ConstValue;
        var standardPower = (int)(k*_model.GetStandardPower());
        var curPower = ModelManager.Get<RoleModel>().SelfScenePlayer.player.combat;
        if(curPower >= standardPower)
        {
            CheckRadis(DungeonType.LostSkyRuin, _curSelectItem.RuinData.id);
        }
        else
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(661002), standardPower));
        }
    }

        /// <summary>
        /// Looks up the clear config for the dungeon type, stops with a tip if the role level or
        /// VIP level is below the limit, and otherwise sends a raid request either at once, when
        /// the level reaches FreeCleanOut, or after the item-use tip is confirmed.
        /// </summary>
        private void CheckRadis(DungeonType dungeon_type, int floor = 0)
        {
            int type = (int)dungeon_type;
            var config = ConfigManager.GetConfig<ConfigCleardungeon>(type);
            if (config == null)
            {
                QuickTips.ShowMsg("unknow cleardungeon type: " + type);
                return;
            }
            if (config.ClearLv > ModelManager.Get<RoleModel>().SelfScenePlayer.player.level)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(660004), config.ClearLv));
                return;
            }
            if (config.VipLimit > ModelManager.Get<VIPModel>().vipLv)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(660003), config.VipLimit));
                return;
            }

            bool free = ModelManager.Get<RoleModel>().SelfScenePlayer.player.level >= config.FreeCleanOut;
            // ClearCost holds the cost item id at position 0 and the needed count at position 1.
            int radisItemId = config.ClearCost[0];
            int needCount = config.ClearCost[1];

            //消耗
            int has = BagModel.NumOwn(radisItemId);
            // doReq captures has as a variable, so on the non-free path it sends the clamped value
            // set below, while the free path sends the unclamped count.
            System.Action doReq = () =>
            {
                //消耗
                if (_curSelectItem.RuinData.star > 0)
                {
                    var id = _curSelectItem.RuinData.id;
                    var costMoney = _model.GetCostMoney(id);
                    System.Action onOkClicked = () =>
                    {
                        ModelManager.Get<DungeonModel>().MsgRequestRaid(type, has, floor);
                    };

                    WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042),
                    string.Format(LanguageManager.GetWord(160014), costMoney),
                    onOkClicked, confirmTickType: ConfirmTickType.Cancel);
                }
                else
                {
                    ModelManager.Get<DungeonModel>().MsgRequestRaid(type, has, floor);
                }
            };
            if (free)
            {
                doReq();
                return;
            }
            string resstr = string.Format(LanguageManager.GetWord(660001), needCount);
            double price = 0;
            string tipstr = "";
            // The shortfall is priced per item from a config constant: needing 3 with 1 owned at a
            // price of 20 shows 40.
            if (has < needCount)
            {
                price = ConfigManager.GetConfig<ConfigConstconfig>(650).ConstValue;
                tipstr = string.Format(LanguageManager.GetWord(660002), (needCount - has) * price);
            }
            // The owned count is capped at the needed count for display, e.g. owning 5 of 3 shows
            // 3.
            has = has > needCount ? needCount : has;
            ViewManager.Get<WndUseItemTip>().Show(radisItemId, needCount, has, resstr, tipstr, (id) => doReq());
        }

    private void OnRuinItemClickedHandler(GameObject go)
    {
        if(go == null)
        {
            return;
        }
        var wrapper = go.GetComponent<UIEventListener>();
        if(wrapper == null)
        {
            return;
        }
        // The boxed index stored by SetClickFunc in InitUI.
        var index = (int)wrapper._param;
        DoSelect(index);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Data arrives later through the OnGetLostSkyRuinData event, which fills the window.
        _model.RequestSkyRuinData();
    }

    protected override void OnHide()
    {
        if(_curSelectItem != null)
        {
            _curSelectItem.Select(false);
        }
        // The static index is reset and the selection cleared, so the next DoSelect after
        // reopening does not return early or deselect a stale item.
        LostSkyRuinItem.CurSelectIndex = 0;
        _curSelectItem = null;
        base.OnHide();
    }

    public override void Dispose()
    {
        _btnChallenage.Dispose();
        _btnClear.Dispose();
        _runinItems.ForeachDispose();
        base.Dispose();
    }
}

class LostSkyRuinItem : PanelBase
{
    private IconHelper _icon;
    public int Index { get; set; }
    public LostRuinData RuinData { get; private set; }
    private GameObject[] _stars;
    private GameObject _bg;
    private GameObject _select;
    /// <summary>
    /// Shared by all instances; it holds the index of the last item passed to Select, whether
    /// selected or deselected.
    /// </summary>
    public static int CurSelectIndex = 0;
    private TweenScale _tweenScale;
    public LostSkyRuinItem(GameObject go) :  base(go){}

    protected override void Init()
    {
        base.Init();
        _stars = new GameObject[3];
        _icon = new IconHelper(UnityUtils.Search<Image>(_basePanel, "icon"),true);
        _bg = UnityUtils.Search(_basePanel, "bg");
        _select = UnityUtils.Search(_basePanel, "select");
        for (int i = 0; i < 3; i++)
        {
            // Star nodes are named 1 to 3 under "stars" and start hidden until data arrives.
            _stars[i] = UnityUtils.Search(_basePanel, string.Format("stars/{0}", i+1));
            _stars[i].SetActive(false);
        }
        _tweenScale = _basePanel.AddMissingComponent<TweenScale>();
    }

    private void RefreshUI()
    {
        for (int i = 0; i < 3; i++)
        {
            // The first RuinData.star stars are shown, so 2 stars lights the first two nodes.
            _stars[i].SetActive(i < RuinData.star);
        }
        var config = ConfigManager.GetConfig<ConfigRemain>(RuinData.id);
        if(config == null)
        {
            return;
        }
        // The icon loads asynchronously, and its callback grays it unless this item's Index
        // matches the shared CurSelectIndex at load time.
        _icon.SetIcon("ui/singlesprite_" + config.icon,"",false, () =>
         {
             if(Index == CurSelectIndex)
             {
                 _icon.SetGray(false);
             }else
             {
                 _icon.SetGray(true);
             }
         });
    }

    public void SetData(LostRuinData data)
    {
        RuinData = data;
        RefreshUI();
    }

    public void Select(bool bSel)
    {
        // The shared index is set on both select and deselect, so the last call wins; DoSelect
        // deselects the old item before selecting the new one, leaving the new index.
        CurSelectIndex = Index;
        _bg.SetActive(!bSel);
        _select.SetActive(bSel);
        _icon.SetGray(!bSel);
        // Both branches replay a 0.1 second scale tween, up to 1.1 on select and back to 1 on
        // deselect, reset to its start so it replays on each call.
        if (bSel)
        {
            _tweenScale.duration = 0.1f;
            _tweenScale.from = Vector3.one;
            _tweenScale.to = new Vector3(1.1f,1.1f,1.1f);
            _tweenScale.ResetToBeginning();
            _tweenScale.enabled = true;
        }
        else
        {
            _tweenScale.duration = 0.1f;
            _tweenScale.from = new Vector3(1.1f,1.1f,1.1f);
            _tweenScale.to = Vector3.one;
            _tweenScale.ResetToBeginning();
            _tweenScale.enabled = true;
        }
    }
    

    protected override void OnShow()
    {
        base.OnShow();
       
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    protected override void OnDispose()
    {
        _icon.Dispose();
        base.OnDispose();
    }
}

class LostSkyRuinRewardItemCell : TemplateItemCell
{
    public bool CanGetable { get; set; }
    public int Index { get; set; } 
    /// <summary>
    /// When the reward is claimable, a click requests it by its one-based Index; otherwise the base
    /// cell's click behavior runs.
    /// </summary>
    protected override void OnClick(GameObject go)
    {
        if (CanGetable)
        {
            ModelManager.Get<LostSkyRuinModel>().RequestGetSkyRuinReward(Index);
        }else
        {
            base.OnClick(go);
        }

    }
}

class LostRuinStarRewardItem : PanelBase
{
    private LostSkyRuinRewardItemCell _cell;
    private GameObject _receive;
    private Text _text;
    public int Index { get; set; }
    private UIEffectHelper _effect;

    public LostRuinStarRewardItem(GameObject go):base(go)
    {
    }

    protected override void Init()
    {
        base.Init();
        _effect = new UIEffectHelper();
        _cell = new LostSkyRuinRewardItemCell();
        _cell.go = UnityUtils.Search(_basePanel, "reward");
        _text = UnityUtils.Search<Text>(_basePanel, "star/text");
        _receive = UnityUtils.Search(_basePanel, "receive");
    }

    /// <summary>
    /// data.Key is the star threshold and data.Value holds the reward template id then its count.
    /// </summary>
    public void SetData(KeyValuePair<int, List<int>> data, int total, int index)
    {
        Index = index;
        // The panel is renamed to its index so the effect path
        // "starRewardScroll/grid/{index}/reward" resolves to this cell.
        _basePanel.name = Index.ToString();
        var star = data.Key;
        // A reached threshold shows just the star count; otherwise progress is shown, e.g. total 7
        // against 9 shows "7/9".
        if(total >= star)
        {
            _text.text = star.ToString();
        }
        else
        {
            _text.text = string.Format("{0}/{1}",total,star);
        }
        
        _cell.templateId = data.Value[0];
        _cell.count = data.Value[1];
        // Reward indices are one-based, so scroller index 0 is reward 1 for both the claim request
        // and the has-got check.
        _cell.Index = index+1;
        var hasGot = false;
        hasGot = ModelManager.Get<LostSkyRuinModel>().CheckRewardHasGot(index + 1);
        _receive.SetActive(hasGot);
        // A claimed reward shows the received marker, drops the highlight effect and stops click
        // claiming.
        if (hasGot)
        {
            _effect.RemoveEffect(string.Format("starRewardScroll/grid/{0}/reward", _basePanel.name));
            _cell.CanGetable = false;
            return;
        }
        // An unclaimed reward whose threshold is reached gets the highlight effect and becomes
        // claimable on click.
        if (total >= star)
        {
            _effect.AddEffect<WndLostSkyRuin>("ui_dituzhiyin", string.Format("starRewardScroll/grid/{0}/reward",_basePanel.name), Vector2.zero);
            _cell.CanGetable = true;
        }
        else
        {
            _effect.RemoveEffect(string.Format("starRewardScroll/grid/{0}/reward", _basePanel.name));
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    protected override void OnDispose()
    {
        _effect.Dispose();
        _cell.Dispose();
        base.OnDispose();
    }
}
