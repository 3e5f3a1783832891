/*
 * Shows the lover reward list for one activity, with a rank button and a button that walks the
 * player to the activity's NPC. InitView finds the widgets and sets up a vertical GridScroller
 * whose row callback is OnScrollChange. OnVisible marks the lover view as shown in DionysiaModel,
 * which feeds the red point. It then fills the title and power text and sets the scroller's item
 * count. Each row Transform the scroller hands back gets one cached LoverItem, and OnDispose
 * disposes those items.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

internal class DionysiaLoverView : DionysiaBaseSubView
{
    private GridScroller _gridScroller;
    /// <summary>
    /// Maps each row Transform from the scroller to its LoverItem, so a row's widgets are looked up
    /// once and reused whenever the scroller assigns that row a new index.
    /// </summary>
    private Dictionary<Transform, LoverItem> _showItemDic;

    private ButtonHelper _btnRank;
    private ButtonHelper _btnMarry;
    private Image _title;
    private Text _powerNum;

    private DionysiaModel _model;
    /// <summary>
    /// Selects the DionysiaVo whose RankID and NpcID the two buttons use.
    /// </summary>
    public int ID { get; set; }

    public DionysiaLoverView(int id, GameObject go) : base(go)
    {
        ID = id;
    }

    protected override void InitView()
    {
        base.InitView();

        _model = ModelManager.Get<DionysiaModel>();

        _showItemDic = new Dictionary<Transform, LoverItem>();

        _btnRank = new ButtonHelper(_gameObject.Search("btnRank"));
        _btnRank.GetEffect();
        _btnRank.SetClickEvent(() =>
        {
            // The activity is looked up by ID when the button is clicked, so a later change to ID
            // is picked up.
            UIManager.Instance.GetWndIntance<WndOpenServicesRank>().Show(_model.Helper.Get(ID).Info.RankID);
        });
        _btnMarry = new ButtonHelper(_gameObject.Search("btnMarry"));
        _btnMarry.GetEffect();
        _btnMarry.SetClickEvent(() =>
        {
            WalkUtil.WalkToNpcByWnd(_model.Helper.Get(ID).Info.NpcID);
        });

        _title = _gameObject.Search<Image>("title");
        _powerNum = _gameObject.Search<Text>("power/text");

        var scrollView = _gameObject.Search("scrollView");
        scrollView.RaycastEnabled();
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        _gridScroller._grid = scrollView.Search<RectTransform>("grid");
        // Registers OnScrollChange as the callback that fills a row Transform for a list index.
        _gridScroller.Init(OnScrollChange);
    }

    public void UpdateGridScrollItems()
    {
        // The count comes from LoverVoList, the same list OnScrollChange indexes into, so both
        // must read the same helper instance.
        _gridScroller.UpdateItemCount(_model.LoverHelper.LoverVoList.Count);
    }

    public override bool RedPointChecker()
    {
        return _model.LoverHelper.ShouldShowRedPoint();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
    }

    protected override void OnVisible()
    {
        base.OnVisible();

        // Setting this to true sends a red-point recompute to OpenServicesModel only on the first
        // change. It also makes LoverHelper.ShouldShowRedPoint return false from then on.
        _model.IsLoverViewHasShown = true;
        // The title sprite comes from the first entry of the lover list, which is sorted by ID.
        var firstVo = _model.LoverHelper.LoverVoList[0];
        if (firstVo != null)
        {
            UGUITools.SetImageSprite(_title, "ui/title", firstVo.Info.Title, true);
        }
        // The power text shows constant 340006 and keeps its previous text if that config is
        // missing.
        var configConstconfig = ConfigManager.GetConfig<ConfigConstconfig>(340006);
        if (configConstconfig != null)
        {
            _powerNum.text = string.Format("{0}", configConstconfig.ConstValue);
        }

        UpdateGridScrollItems();
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
    }

    private void OnScrollChange(Transform trans, int index)
    {
        if (_model == null) return;
        var data = _model.LoverHelper.LoverVoList[index];
        // A LoverItem is built only the first time a Transform arrives. Later calls for the same
        // Transform reuse it and only swap its data.
        if (!_showItemDic.ContainsKey(trans))
        {
            var item = new LoverItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        var itemData = _showItemDic[trans];

        itemData.SetData(data);
    }

    public override void OnDispose()
    {
        base.OnDispose();
        // Each cached item is disposed before the map is emptied, so no row keeps a stale
        // LoverItem.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }

    /// <summary>
    /// Binds one scroller row to a DionysiaLoverVo: name text, fight bonus and title sprite.
    /// </summary>
    private class LoverItem : BaseItemView, IDisposable
    {
        private Text _target;
        private Image _title;
        private Text _number;

        private DionysiaLoverVo _vo;

        public LoverItem(GameObject go, ScrollRect scrollRect = null)
            : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            _target = bxm.Search<Text>("txtName");
            _title = bxm.Search<Image>("title");
            _number = bxm.Search<Text>("number");
        }

        public void SetData(DionysiaLoverVo vo)
        {
            _vo = vo;
            _target.text = vo.Info.Desc;
            // The fight value gets a plus sign, for example Fight 1200 shows "+1200".
            _number.text = string.Format("+{0}", vo.Info.Fight);
            UGUITools.SetImageSprite(_title, "ui/title", vo.Info.Title, true);
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
