/*
 * Shows the cross-server boss drop history as a vertical recycled list. Opening the panel only
 * sends a request for drop info. The list is read from the model's BossInfoHelper when the
 * OnInterServiceBossDropInfoUpdate event arrives, and the scroller then gets the new row count.
 * The scroller calls OnScrollChange for each row it fills; that callback builds one DropInfoItem
 * per row transform and fills it from the list at that index. Cached row views are disposed with
 * the panel.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class InterServiceBossDropPanel : PanelBase {
    private InterServiceBossModel _interServiceBossModel;
    private InterServiceBossMsg _interServiceBossMsg;
    private GridScroller _gridScroller;
    /// <summary>
    /// Row views keyed by the scroller's row transform. A transform passed in again reuses its
    /// existing view, so each transform gets exactly one DropInfoItem however often rows are
    /// refreshed.
    /// </summary>
    private Dictionary<Transform, DropInfoItem> _showItemDic;
    /// <summary>
    /// The same list object the model holds, not a copy. It stays unassigned until the first
    /// drop-info update event.
    /// </summary>
    private List<InterServiceBossDropVo> _dropVoList;

    public InterServiceBossDropPanel(GameObject basePanel) : base(basePanel) { }

    protected override void Init() {
        base.Init();
        _interServiceBossModel = ModelManager.Get<InterServiceBossModel>();
        _interServiceBossMsg = ModelManager.Get<InterServiceBossMsg>();
        _showItemDic = new Dictionary<Transform, DropInfoItem>();
        //控件
        GameObject scrollView = _basePanel.Search("ScrollView");
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        _gridScroller._grid = scrollView.Search<RectTransform>("grid");
        // From here on the scroller fills rows through OnScrollChange, passing a row transform and
        // a zero-based data index.
        _gridScroller.Init(OnScrollChange);
    }

    private void OnScrollChange(Transform trans, int index) {
        if (!_showItemDic.ContainsKey(trans)) {
            var skill = new DropInfoItem(trans.gameObject);
            _showItemDic.Add(trans, skill);
        }
        var vo = _dropVoList[index];
        DropInfoItem item = _showItemDic[trans];
        item.SetData(vo, index);
    }

    private void UpdateDropHistoryList() {
        _dropVoList = _interServiceBossModel.BossInfoHelper.DropHistoryList;
        // The list is assigned before the count is passed, so rows filled through OnScrollChange
        // index into the new list.
        _gridScroller.UpdateItemCount(_dropVoList.Count);
    }

    private void ListenInterServiceBossDropInfoUpdate(object obj) {
        UpdateDropHistoryList();
    }

    protected override void RegistEvents() {
        RegistEvent(EventEnum.OnInterServiceBossDropInfoUpdate, ListenInterServiceBossDropInfoUpdate);
    }

    protected override void OnShow() {
        base.OnShow();
        // Only requests data; the list refreshes later through the update event registered in
        // RegistEvents.
        _interServiceBossMsg.ReqInterServiceBossDropInfo();
    }

    protected override void OnHide() {
        base.OnHide();
    }

    public override void OnViewShow() {
        base.OnViewShow();
    }

    public override void OnViewHide() {
        base.OnViewHide();
    }

    protected override void OnDispose() {
        base.OnDispose();
        // Disposes every cached row view before emptying the cache.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }

    private class DropInfoItem : BaseItemView, IDisposable {
        private ExtendText _txtDropInfo;
        private GameObject _imgBg;
        public DropInfoItem(GameObject go, UnityEngine.UI.ScrollRect scrollRect = null) : base(go, scrollRect) {
            InitView();
        }

        protected sealed override void InitView() {
            base.InitView();
            bxm.RaycastEnabled("bg1");
            _imgBg = bxm.Search("bg2");
            GameObject content = bxm.Search("content");
            // DestroyImmediate, unlike Destroy, removes the existing Text right away rather than
            // at the end of the frame, so the ExtendText is added to a content object without it.
            UnityEngine.Object.DestroyImmediate(content.Search<UnityEngine.UI.Text>());
            _txtDropInfo = UGUITools.AddMissingComponent<ExtendText>(content);
            UIUtil.SetWH(_txtDropInfo.rectTransform, 914, 60);
            _txtDropInfo.SetFontSize(26);
            _txtDropInfo.SetAnchor(TextAnchor.MiddleLeft);
            _txtDropInfo.SetColor(ColorUtil.ArtistColor[6], "0d7a0b");
            // Links in the rich text report a tag and arguments. For "killer", list[0] is parsed
            // as a uint player id; for "item", it is parsed as an int item config id. Other tags
            // are ignored.
            _txtDropInfo.OnClick = delegate (string tag, string[] list) {
                if (tag == "killer") {
                    RoleListMenuInfo info = new RoleListMenuInfo() {
                        playerId = Convert.ToUInt32(list[0])
                    };
                    WndRoleListMenu.ShowMenu(DisplayMenuType.Scene, info, RoleListMenuItem.PrivateChat);
                } else if (tag == "item") {
                    ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(Convert.ToInt32(list[0])), ItemMenuType.None, TipCloseOptions.Out);
                }
            };
        }

        public void SetData(InterServiceBossDropVo vo, int index) {
            _txtDropInfo.SetRichText(vo.DropInfo);
            // Stripes the rows: bg2 shows for indices 0, 2 and 4 and hides for 1, 3 and 5.
            _imgBg.SetActive(index % 2 == 0);
        }
    }
}
