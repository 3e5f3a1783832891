/*
 * Shows a vertical scroll list of exchange rows built from the model's WordCollectHelper. Each
 * recycled row transform is bound to one RewardItem. The RewardItem lays out cost icons, an "="
 * slot and reward icons, and has a get button. OnVisible subscribes to bag and limit-data events,
 * sizes the scroller to the config count and requests limit data. Each event re-sizes the
 * scroller, which fills rows again through OnScrollChange. OnInvisible removes the subscriptions,
 * and OnDispose releases every RewardItem.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;
using UobjUtil = BRIBETEC.Base.Utils.UnityUtils;

public class DionysiaWordCollectView : DionysiaBaseSubView
{
    private DionysiaModel _dionysiaModel;


    private GridScroller _gridScroller;

    /// <summary>
    /// Maps each scroller row transform to its RewardItem so rows reuse their wrapper when
    /// scrolled; OnDispose disposes all of them.
    /// </summary>
    private Dictionary<Transform, RewardItem> _showItemDic;

    public int ID { get; set; }

    public DionysiaWordCollectView(int id, GameObject go) : base(go)
    {
        ID = id;
    }

    protected override void InitView()
    {
        base.InitView();

        _dionysiaModel = ModelManager.Get<DionysiaModel>();
        _showItemDic = new Dictionary<Transform, RewardItem>();
        var scrollView = UobjUtil.Search(_gameObject, "ScrollView");
        scrollView.RaycastEnabled();
        // MoveType, prefab and grid are all set before Init, which takes OnScrollChange as the
        // callback that fills a row for an index.
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = UobjUtil.SearchIncludeChildren(scrollView, "item");
        _gridScroller._grid = UobjUtil.Search<RectTransform>(scrollView, "grid");
        _gridScroller.Init(OnScrollChange);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        RewardItem _item;
        // A wrapper is created only the first time a transform appears; after that the same
        // wrapper just gets new data.
        if (!_showItemDic.ContainsKey(trans))
        {
            _item = new RewardItem(trans.gameObject);
            _showItemDic.Add(trans, _item);
        }

        var item = _showItemDic[trans];
        item.SetData(_dionysiaModel.WordCollectHelper, index);
    }

    public override bool RedPointChecker()
    {
        // RedPointChecker can be called before InitView has set the model, so the model is fetched
        // here if needed.
        if(_dionysiaModel == null)
        {
            _dionysiaModel = ModelManager.Get<DionysiaModel>();
        }
        
        return _dionysiaModel.WordCollectHelper.AnyRewardGettable();
    }

    private void ListenBagUpdate(object obj)
    {
        // A bag change alters the owned/needed counts, so the list is refreshed with the same item
        // count to redraw the visible rows.
        _gridScroller.UpdateItemCount(_dionysiaModel.WordCollectHelper.ConfigList.Count);
    }

    private void ListenDionysiaLimitDataUpdate(object obj)
    {
        _gridScroller.UpdateItemCount(_dionysiaModel.WordCollectHelper.ConfigList.Count);
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        EventManager.Regist(EventEnum.bagUpdate, ListenBagUpdate);
        EventManager.Regist(EventEnum.OnDionysiaLimitDataUpdate, ListenDionysiaLimitDataUpdate);
        // The rows are drawn once from current data before the limit-data request, and the event
        // handler redraws them when OnDionysiaLimitDataUpdate fires.
        _gridScroller.UpdateItemCount(_dionysiaModel.WordCollectHelper.ConfigList.Count);
        _dionysiaModel.ReqLimitData(1);
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
        // These unsubscriptions mirror OnVisible, so a hidden view receives no refresh events.
        EventManager.UnRegist(EventEnum.bagUpdate, ListenBagUpdate);
        EventManager.UnRegist(EventEnum.OnDionysiaLimitDataUpdate, ListenDionysiaLimitDataUpdate);
    }

    public override void OnDispose()
    {
        base.OnDispose();
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }


    //奖励
    private class RewardItem : BaseItemView, System.IDisposable
    {
        /// <summary>
        /// Holds the helper and index from the last SetData, so the click handler acts on the row
        /// currently shown.
        /// </summary>
        private DionysiaWordCollectHelper _wordCollectVo;

        private int _index;
        private Text _txtLimitNum;

        private ButtonHelper _btnGet;

        //items
        private GameObject _template;

        /// <summary>
        /// Grows as rows need more slots and is never shrunk; extra slots are only hidden.
        /// </summary>
        private List<IconHelper> _itemList;

        public RewardItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected sealed override void InitView()
        {
            base.InitView();

            _template = bxm.Search("consume/item");
            _itemList = new List<IconHelper>();
            _txtLimitNum = bxm.Search<Text>("globalNum");
            _btnGet = new ButtonHelper(bxm.Search("btnGet"));
            _btnGet.GetEffect();
            _btnGet.SetClickEvent(() =>
            {
                if (_wordCollectVo == null) return;
                // Gettability is checked again at click time, because state may have changed since
                // the row was drawn.
                var cfg = _wordCollectVo.ConfigList[_index];

                if (_wordCollectVo.IsGettable(cfg.ID))
                    ModelManager.Get<DionysiaModel>().ReqTakeOpenServerActivityReward(cfg.Activityid, cfg.ID);
            });
        }

        public void SetData(DionysiaWordCollectHelper vo, int i)
        {
            _wordCollectVo = vo;
            _index = i;
            var cfg = vo.ConfigList[i];

            _btnGet.SetGray(!vo.IsGettable(cfg.ID));

            var limitLeft = vo.GetLimitLeftNum(cfg.ID);

            // A count of -1 is shown as an unlimited label in green; any other count is shown in
            // red.
            _txtLimitNum.text = string.Format("全服剩余数量：{0}",
                limitLeft == -1 ? "<color=#72c914>不限</color>" : string.Format("<color=#fd0000>{0}</color>", limitLeft));

            var costItems = StringUtil.FormatStr2Int2D(cfg.NeedItemList, null, ',');
            var getItems = StringUtil.FormatStr2Int2D(cfg.ExchangeList, null, ',');
            //Add an extra " = " for display
            var itemCount = costItems.Count + getItems.Count + 1;
            var visibledCount = itemCount - _itemList.Count;
            // When more slots are needed, clones of the template are added under the template's
            // parent.
            if (visibledCount > 0)
            {
                for (var loopc = 0; loopc < visibledCount; loopc++)
                {
                    var newItem = Object.Instantiate(_template);
                    UobjUtil.AddChild(_template.transform.parent, newItem);
                    _itemList.Add(new IconHelper(newItem));
                }
            }
            else if (visibledCount < 0)
            {
                for (var loopc = -visibledCount - 1; loopc < _itemList.Count; loopc++)
                    _itemList[loopc].SetVisible(false);
            }

            // Hides the slots past itemCount, so a row with fewer entries does not show stale
            // icons left from an earlier row.
            _itemList.Visibled(index => index < itemCount);

            var itemListIndex = 0;
            for (var loop = 0; loop < itemCount; loop++)
            {
                // The slot right after the costs is the "="; all other slots show an item.
                if (loop != costItems.Count)
                {
                    // After the costs are used, the remaining slots show the reward entries in order.
                    var list = itemListIndex >= costItems.Count ? getItems[itemListIndex - costItems.Count] : costItems[itemListIndex];

                    var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(list[0]);
                    _itemList[loop].SetIcon(itemConfig.Folder, itemConfig.Icon, true);
                    _itemList[loop].GetIconImage().rectTransform.localScale = Vector3.one;
                    // Cost slots show owned/needed; reward slots show only their amount.
                    if (loop < costItems.Count)
                        _itemList[loop].SetNum(BagModel.NumOwn(list[0]) + "/" + list[1]);
                    else
                        _itemList[loop].SetNum(list[1]);
                    _itemList[loop].SetQuality(itemConfig.Quality);
                    _itemList[loop].SetIconBorderVisible(true);
                    // The bind marker appears only on reward slots whose third value is 1.
                    _itemList[loop].SetIconBindVisible(itemListIndex >= costItems.Count && list[2] == 1);
                    _itemList[loop].SetClickEvent(go =>
                    {
                        ViewManager.Get<WndTemplateItemTip>().Show(itemConfig, ItemMenuType.None, TipCloseOptions.Out);
                    });

                    //Adjust position
                    if (loop > costItems.Count)
                    {
                        var pos = _itemList[loop].GameObject.Search<RectTransform>().anchoredPosition;
                        pos.x = loop * 81 - 30;
                        _itemList[loop].GameObject.Search<RectTransform>().anchoredPosition = pos;
                    }
                    else
                    {
                        var pos = _itemList[loop].GameObject.Search<RectTransform>().anchoredPosition;
                        pos.x = loop * 81;
                        _itemList[loop].GameObject.Search<RectTransform>().anchoredPosition = pos;
                    }

                    ++itemListIndex;
                }
                else
                {
                    // This branch runs only when loop equals costItems.Count, so this slot shows
                    // the "=" sign at half scale, with no background, border or bind marker.
                    _itemList[loop].SetIcon("ui/new", loop != costItems.Count ? "jia" : "deng");
                    _itemList[loop].GetIconImage().rectTransform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                    _itemList[loop].SetBgVisible(false);
                    _itemList[loop].SetIconBindVisible(false);
                    _itemList[loop].SetIconBorderVisible(false);

                    var pos = _itemList[loop].GameObject.Search<RectTransform>().anchoredPosition;
                    pos.x = loop * 81 - 15;
                    _itemList[loop].GameObject.Search<RectTransform>().anchoredPosition = pos;
                }
            }
        }

        public override void Dispose()
        {
            // Releases the button and every icon helper created for this row, including hidden
            // ones.
            _btnGet.Dispose();
            _itemList.ForeachDispose();
            _itemList.Clear();
        }
    }
}
