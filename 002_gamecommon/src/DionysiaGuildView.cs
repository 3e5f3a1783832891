/*
 * Shows a vertical list of guild reward entries from DionysiaModel's GuildHelper, and each entry
 * has its own horizontal strip of reward icons. The outer GridScroller asks for cells by index
 * through OnScrollChange. That method wraps each recycled cell Transform once in a GuildItem and
 * binds it to GuildVoList[index], and each GuildItem does the same for its RewardItem cells. Two
 * model events keep the list current: a single-id change refreshes the matching visible row and
 * then recounts, while a bulk update refreshes every visible row whose id is a key of
 * GuildInfoDic. The handlers and UpdataRewardList rely on the scroller, dictionary and model
 * assigned in InitView.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

internal class DionysiaGuildView : DionysiaBaseSubView
{
    private GridScroller _gridScroller;
    /// <summary>
    /// Keyed by the cell Transform that the scroller recycles, so each cell gets one GuildItem and
    /// scrolling only rebinds data. Every wrapper stored here had SetData called when it was
    /// created, so GetVoId can read its vo.
    /// </summary>
    private Dictionary<Transform, DionysiaGuildView.GuildItem> _showItemDic;
    private DionysiaModel _model;
    public DionysiaGuildView(int id, GameObject go)
        : base(go)
    {
        this.ID = id;
    }

    public int ID { get; set; }

    protected override void InitView()
    {
        base.InitView();
        _model = ModelManager.Get<DionysiaModel>();
        _showItemDic = new Dictionary<Transform, GuildItem>();
        GameObject item = UnityUtils.Search(_gameObject, "scrollView");
        item.RaycastEnabled();
        _gridScroller = item.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = UnityUtils.SearchIncludeChildren(item, "item");
        _gridScroller._grid = UnityUtils.Search<RectTransform>(item, "grid");
        // The scroller starts with zero items; the real count is set by UpdataRewardList when the
        // view becomes visible or a reward changes.
        _gridScroller.Init(OnScrollChange, 0, new Vector2());
        
    }

    public void UpdataRewardList()
    {
        // The count is taken from GuildVoList, so OnScrollChange only receives indices below it.
        _gridScroller.UpdateItemCount(_model.GuildHelper.GuildVoList.Count);
    }
    public override bool RedPointChecker()
    {
        return _model.GuildHelper.ShouldShowRedPoint();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        EventManager.Regist(EventEnum.OnDionysiaGuildRewardChanged, OnGuildRewardChangedHandler);
        EventManager.Regist(EventEnum.OnDionysiaGuildRewardUpdated, OnGuildRewardUpdatedHandler);
    }
    private void OnGuildRewardChangedHandler(object obj)
    {
        // The event payload is unboxed as the int id of the changed reward. Only a visible row
        // already bound to that id is refreshed directly; the recount below handles the rest of
        // the list.
        var id = (int) obj;
        var item =
            _showItemDic.Values.FirstOrDefault(
                v => v.GetVoId() == id);
        if (item != null)
        {
            var vo = ModelManager.Get<DionysiaModel>().GuildHelper.Get(id);
            item.SetData(vo);
        }
        UpdataRewardList();
    }

    private void OnGuildRewardUpdatedHandler(object obj)
    {
        var model = ModelManager.Get<DionysiaModel>();
        if (model == null)
        {
            return;
        }
        // Only rows currently bound to a key of GuildInfoDic are refreshed. The item count is not
        // reset here, so the list length stays as it was.
        foreach (var info in model.GuildInfoDic)
        {
            var item =
            _showItemDic.Values.FirstOrDefault(
                v => v.GetVoId() == info.Key);
            if (item != null)
            {
                var vo = ModelManager.Get<DionysiaModel>().GuildHelper.Get(info.Key);
                item.SetData(vo);
            }
        }
    }
    protected override void OnVisible()
    {
        base.OnVisible();
        UpdataRewardList();
    }
    protected override void OnInvisible()
    {
        base.OnInvisible();
    }

    private void OnScrollChange(Transform trans, int index)
    {
        if (_model == null)
        {
            return;
        }
        // The index is taken straight from the scroller and used in GuildVoList without a check.
        DionysiaGuildVo vo = _model.GuildHelper.GuildVoList[index];
        if (!_showItemDic.ContainsKey(trans))
        {
            GuildItem item = new GuildItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        GuildItem i = _showItemDic[trans];
        i.SetData(vo);
    }

    public override void OnDispose()
    {
        base.OnDispose();
        EventManager.UnRegist(EventEnum.OnDionysiaGuildRewardChanged, OnGuildRewardChangedHandler);
        EventManager.UnRegist(EventEnum.OnDionysiaGuildRewardUpdated, OnGuildRewardUpdatedHandler);
        // Wrappers are disposed before the dictionary is cleared, so each GuildItem releases its
        // button.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }

    private class GuildItem : BaseItemView, IDisposable
    {
        private Text _target;
        private Text _leftNum;
        private GameObject _imgTook;
        private GridScroller _itemScroller;
        private ButtonHelper _getBtn;
        private DionysiaGuildVo _vo;
        /// <summary>
        /// The same Transform-keyed cache as the outer view, but for this row's horizontal reward
        /// strip.
        /// </summary>
        public Dictionary<Transform, RewardItem> _showItemDic;

        public GuildItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            _showItemDic = new Dictionary<Transform, RewardItem>();

            _target = UnityUtils.Search<Text>(_go, "txtName");
            _leftNum = UnityUtils.Search<Text>(_go, "left");
            _imgTook = UnityUtils.Search(_go, "took");
            GameObject item = UnityUtils.Search(_go, "rewardScroll");
            item.RaycastEnabled();
            _itemScroller = item.AddComponent<GridScroller>();
            _itemScroller.MoveType = UIPageViewScrollType.Horizontal;
            _itemScroller._itemPrefab = UnityUtils.SearchIncludeChildren(item, "prefab");
            _itemScroller._grid = UnityUtils.Search<RectTransform>(item, "grid");
            _itemScroller.Init(OnScrollChange, 0, new Vector2());

            _getBtn = new ButtonHelper(UnityUtils.Search(_go, "getBtn"));
            _getBtn.GetEffect();
            _getBtn.SetClickEvent(() =>
            {
                // A request for this reward id is sent only when the bound vo reports DS_GETABLE;
                // a tap in any other state, or before any data is bound, does nothing.
                if (_vo != null && _vo.GetStatus() == DionysiaStatus.DS_GETABLE)
                {
                    var model = ModelManager.Get<DionysiaModel>();
                    model.RequestOpenServerDinoysiaGuildReward(_vo.Info.ID);
                }
            });
        }

        private void OnScrollChange(Transform trans, int index)
        {
            if (_vo == null)
            {
                return;
            }
            // The wrapper is created before the range check, so a cell whose index is past
            // RewardList keeps whatever it last showed.
            if (!_showItemDic.ContainsKey(trans))
            {
                RewardItem item = new RewardItem(trans.gameObject);
                _showItemDic.Add(trans, item);
            }

            if (index >= _vo.RewardList.Count)
            {
                return;
            }
            RewardItem i = _showItemDic[trans];
            i.SetData(_vo.RewardList[index]);
        }

        public void SetData(DionysiaGuildVo vo)
        {
            _vo = vo;
            var model = ModelManager.Get<DionysiaModel>();
            // The remaining count comes from the model's live info for this reward id (left_num)
            // when it exists, and from the configured Num otherwise.
            if (model != null && model.GetInfoByRewardId(_vo.Info.ID) != null)
            {
                _leftNum.text = string.Format("{0}", model.GetInfoByRewardId(_vo.Info.ID).left_num);
            }
            else
            {
                _leftNum.text = string.Format("{0}", _vo.Info.Num);
            }

            // Config text stores line breaks as a backslash followed by n, and these are turned
            // into real newlines here.
            _target.text = _vo.Info.Desc.Replace("\\n", "\n");
            var status = vo.GetStatus();
            // DS_UNGETABLE grays and disables the button but leaves it visible. DS_TOOK hides the
            // button and shows the taken marker. Any other status leaves the button enabled and
            // not grayed.
            _getBtn.SetGray(status == DionysiaStatus.DS_UNGETABLE);
            _getBtn.SetEnabled(status != DionysiaStatus.DS_UNGETABLE);
            _getBtn.SetVisible(status != DionysiaStatus.DS_TOOK);
            _imgTook.SetActive(status == DionysiaStatus.DS_TOOK);
            // The strip is recounted on every bind, because a recycled row may now hold a vo with
            // a different reward list.
            UpdateItemCount();
        }

        public void UpdateItemCount()
        {
            _itemScroller.UpdateItemCount(_vo.RewardList.Count);
        }

        public int GetVoId()
        {
            return _vo.Info.ID;
        }

        public override void Dispose()
        {
            _getBtn.Dispose();
        }
    }

    private class RewardItem : BaseItemView, IDisposable
    {
        private List<int> _rewardList;
        private IconHelper _icon;

        public RewardItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();
            _icon = new IconHelper(_go);
            _icon.SetClickEvent(go =>
            {
                // The tip opens for the first element of the list bound last, so it matches the
                // icon currently shown.
                ViewManager.Get<WndTemplateItemTip>()
                    .Show(ConfigManager.GetConfig<ConfigItemBase>(_rewardList[0]), ItemMenuType.None, TipCloseOptions.Out);
            });
        }

        public void SetData(List<int> rewardList)
        {
            // The list is read as a pair: [0] is the item config id and [1] is the count. For
            // example [id, 1] hides the number, and [id, 5] shows 5.
            _rewardList = rewardList;
            _icon.SetVisible(true);
            var rewards = rewardList;
            var config = ConfigManager.GetConfig<ConfigItemBase>(rewards[0]);
            if (string.IsNullOrEmpty(config.Folder))
            {
                _icon.SetIcon(config.Icon);
            }
            else
            {
                _icon.SetIcon(config.Folder, config.Icon);
            }
            _icon.SetNum(rewards[1], 24, "fefefe", "000000", TextAnchor.MiddleRight);
            _icon.SetNumVisible(rewards[1] > 1);
            _icon.SetQuality(config.Quality);
            // Equipment shows its ExtendAttrNum as stars, holy equipment shows its StarNum, and
            // anything else shows zero. The zero also clears stars left from an earlier binding of
            // this recycled cell.
            if (config is ConfigItemequip)
            {
                _icon.SetStartNum((config as ConfigItemequip).ExtendAttrNum);
            }
            else if (config is ConfigItemholyequip)
            { 
                _icon.SetStartNum((config as ConfigItemholyequip).StarNum);
            }
            else
            {
                _icon.SetStartNum(0);
            }
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
