/*
 * Lists the first-time rank rewards (ConfigArenafirstaward) in a recycled vertical GridScroller.
 * Each row is an AwardItem, which has its own horizontal scroller of reward cells. Row and cell
 * views are created the first time a Transform is seen and then cached by Transform, and the
 * scroll callbacks bind data by index. The per-award state in AsyncPVPModel._arenaAwardMap drives
 * both the claim button's look and the sort order. UpdateItems re-sorts and refreshes the list on
 * show and whenever onMsgRespArenaGetAward fires.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndAsyncPVPReward : WndBase
{
    private AsyncPVPModel _model;

    private class AwardItem : BaseItemView
    {
        private Text _rankText;
        private GridScroller _rewardScroller;

        private ButtonHelper _btnGet;
        private GameObject _got;
        /// <summary>
        /// Set by SetData; the reward cell callback and the claim click both read it.
        /// </summary>
        public ConfigArenafirstaward Config { get; private set; }
        private Dictionary<Transform, TemplateItemCell> _showItems;

        public AwardItem(GameObject go)
            : base(go, null)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();
            _showItems = new Dictionary<Transform, TemplateItemCell>();
            _rankText = UnityUtils.Search<Text>(gameObject, "txtRank");
            _got = UnityUtils.Search(gameObject, "imgGot");
            _got.SetActive(true);
            _btnGet = new ButtonHelper(UnityUtils.Search(gameObject, "btnGet"));
            _btnGet.SetClickEvent(OnButtonGetClickHander);
            var sv = UnityUtils.Search(gameObject, "itemScroll");
            _rewardScroller = sv.AddComponent<GridScroller>();
            _rewardScroller.MoveType = UIPageViewScrollType.Horizontal;
            _rewardScroller._itemPrefab = UnityUtils.SearchIncludeChildren(sv, "CommonItemCell");
            _rewardScroller._grid = UnityUtils.Search<RectTransform>(sv, "grid");
            _rewardScroller.Init(OnRewardScrollChanged);
        }

        private void OnRewardScrollChanged(Transform trans, int index)
        {
            TemplateItemCell item;
            // Recycled Transforms reuse their cell object, so each Transform gets only one
            // TemplateItemCell.
            if (!_showItems.ContainsKey(trans))
            {
                item = new TemplateItemCell();
                item.go = trans.gameObject;
                _showItems.Add(trans, item);
            }

            // The reward string is parsed again on each callback. Column 0 becomes the template id
            // and column 1 the count.
            var items = StringUtil.FormatStr2Int2D(Config.Reward, null, ',');
            // Rows beyond the parsed rewards are skipped.
            if (index >= items.Count) return;
            var data = _showItems[trans];
            data.templateId = items[index][0];
            data.count = items[index][1];
        }

        public void SetData(ConfigArenafirstaward cfg)
        {
            // A null config leaves the row showing its previous data.
            if (cfg == null)
            {
                return;
            }
            Config = cfg;

            var items = StringUtil.FormatStr2Int2D(Config.Reward, null, ',');
            // One cell is created per parsed reward row.
            _rewardScroller.UpdateItemCount(items.Count, false, false);
            int Rank = cfg.FirstRank;
            _rankText.text = string.Format(LanguageManager.GetWord(1000132), Rank);

            AsyncPVPModel model = ModelManager.Get<AsyncPVPModel>();

            // State 0 shows a gray, disabled button. State 2 shows an enabled button with a red
            // point. Any other state hides the button and shows the got mark. An award with no map
            // entry looks like state 0.
            if (model._arenaAwardMap.ContainsKey(cfg.ID))
            {
                ArenaAward data = model._arenaAwardMap[cfg.ID];

                if (data.state == 0 || data.state == 2)
                {
                    if (data.state == 0)
                    {
                        _btnGet.SetGray();
                        _btnGet.SetEnabled(false);
                    }
                    else
                    {
                        _btnGet.SetGray(false);
                        _btnGet.SetEnabled(true);
                    }
                    _btnGet.BasePanel.SetActive(true);
                    _got.SetActive(false);
                }
                else
                {
                    _btnGet.BasePanel.SetActive(false);
                    _got.SetActive(true);
                }
                _btnGet.SetRedPointVisible(data.state == 2, 0.2f, 0.4f);
            }
            else
            {
                _btnGet.SetGray();
                _btnGet.SetEnabled(false);
                _btnGet.SetRedPointVisible(false, 0.2f, 0.4f);
                _btnGet.BasePanel.SetActive(true);
                _got.SetActive(false);
            }
        }

        private void OnButtonGetClickHander()
        {
            AsyncPVPModel model = ModelManager.Get<AsyncPVPModel>();
            // After the request is sent, the list refreshes when the onMsgRespArenaGetAward event
            // fires; the window registers for it in Init.
            model.RequestMsgReqArenaGetAward(Config.ID);
        }

        public override void Dispose()
        {
            base.Dispose();
            _btnGet.Dispose();
        }
    }

    //---------------------------------------------
    // 初始化  
    //---------------------------------------------
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        _model = ModelManager.Get<AsyncPVPModel>();

        EventManager.Regist(EventEnum.onMsgRespArenaGetAward, OnMsgRespArenaGetAward);
    }

    //---------------------------------------------
    // WND 界面上的UI变量定义        
    //---------------------------------------------
    Button _btnClose;
    GameObject _goItem;


    Text _txtBestRank;

    GridScroller _scroller;

    private Dictionary<Transform, AwardItem> _showItems;

    //---------------------------------------------
    // UI初始化 
    //---------------------------------------------
    protected override void InitUI()
    {
        base.InitUI();
        _showItems = new Dictionary<Transform, AwardItem>();
        _txtBestRank = GetComponent<Text>("txtBestRank");
        var sv = UnityUtils.Search(_go, "scrollRect");
        _scroller = sv.AddComponent<GridScroller>();
        _scroller.MoveType = UIPageViewScrollType.Vertical;

        _scroller._itemPrefab = UnityUtils.SearchIncludeChildren(sv, "rewardItem");
        _scroller._grid = UnityUtils.Search<RectTransform>(sv, "grid");
        _scroller.Init(OnRewardScrollChanged);

        UIButton.Get(GetGameObject("btnClose"))._onClick = OnBtnCloseClick;
    }

    private void OnRewardScrollChanged(Transform trans, int index)
    {
        // Each recycled row Transform is wrapped in an AwardItem only once.
        if (!_showItems.ContainsKey(trans))
        {
            AwardItem item = new AwardItem(trans.gameObject);
            _showItems.Add(trans, item);
        }
        // Rows beyond the listed rewards are skipped.
        if (index >= _configList.Count) return;
        var data = _showItems[trans];
        data.SetData(_configList[index]);
    }

    void OnBtnCloseClick(UnityEngine.GameObject go)
    {
        IsVisible = false;
    }

    protected override void OnShow()
    {
        base.OnShow();

        _txtBestRank.text = _model._bestRank.ToString();

        UpdateItems();
    }


    /// <summary>
    /// The sort key is the ID plus 100 for state 0 or no entry, plus 1000 for state 1, and plus 0
    /// for any other state. For example, ID 3 in state 2 gives 3, ID 1 in state 0 gives 101 and ID
    /// 2 in state 1 gives 1002, so the order is 3, 1, 2.
    /// </summary>
    int CompareArward(ConfigArenafirstaward a, ConfigArenafirstaward b)
    {
        int idA = a.ID;
        int idB = b.ID;

        int stateA = 0;
        int stateB = 0;

        if (_model._arenaAwardMap.ContainsKey(idA))
        {
            stateA = _model._arenaAwardMap[idA].state;
        }

        if (_model._arenaAwardMap.ContainsKey(idB))
        {
            stateB = _model._arenaAwardMap[idB].state;
        }

        if (stateA == 0)
        {
            idA += 100;
        }
        else if (stateA == 1)
        {
            idA += 1000;
        }

        if (stateB == 0)
        {
            idB += 100;
        }
        else if (stateB == 1)
        {
            idB += 1000;
        }

        return idA.CompareTo(idB);
    }

    private List<ConfigArenafirstaward> _configList;

    void UpdateItems()
    {
        // Does nothing until the UI exists.
        if (null == _go) return;

        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigArenafirstaward>();
        // The list is copied from the configs only once; later calls just re-sort it.
        if (_configList == null)
        {
            _configList = new List<ConfigArenafirstaward>();
            for (int i = 0; i < list.Count; i++)
            {
                _configList.Add(list[i] as ConfigArenafirstaward);
            }
        }

        _configList.Sort(CompareArward);
        // The row callback reads _configList by index, so the sort has to finish before the count
        // update.
        _scroller.UpdateItemCount(_configList.Count);
    }

    private void OnMsgRespArenaGetAward(object obj)
    {
        UpdateItems();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
