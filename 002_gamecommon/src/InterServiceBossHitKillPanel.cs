/*
 * Shows the last-hit kill history of the currently targeted cross-server boss in a vertical
 * recycled list. On show it first fills the list from what the model already holds for
 * TargetBossId, then requests fresh data. The OnInterServiceBossHitKillInfoUpdate event reloads
 * the list for whatever boss id is targeted at that moment. Row views are created lazily per row
 * transform in OnScrollChange, and each keeps its row's data so link clicks can use it. The mask
 * and close button hide the panel, and it is also hidden whenever the owning view shows.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class InterServiceBossHitKillPanel : PanelBase {
    private GridScroller _gridScroller;
    /// <summary>
    /// One HitKillItem per row transform; a reused transform keeps its view and only gets new data.
    /// </summary>
    private Dictionary<Transform, HitKillItem> _showItemDic;
    private List<InterServiceBossHitKillVo> _hitKillVoList;
    private InterServiceBossModel _interServiceBossModel;
    private InterServiceBossMsg _interServiceBossMsg;

    public InterServiceBossHitKillPanel(GameObject basePanel) : base(basePanel) { }

    protected override void Init() {
        base.Init();
        //遮罩
        _basePanel.RaycastEnabled("mask");
        //关闭按钮
        var closeBtn = _basePanel.SearchIncludeChildren("CommonCloseBtn");
        closeBtn.RaycastEnabled();
        UIUtil.SetClickFunc(closeBtn, (_) => { SetVisible(false); });

        _interServiceBossModel = ModelManager.Get<InterServiceBossModel>();
        _interServiceBossMsg = ModelManager.Get<InterServiceBossMsg>();
        _showItemDic = new Dictionary<Transform, HitKillItem>();
        //控件
        GameObject scrollView = _basePanel.Search("ScrollView");
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        _gridScroller._grid = scrollView.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange);
    }

    private void OnScrollChange(Transform trans, int index) {
        if (!_showItemDic.ContainsKey(trans)) {
            var skill = new HitKillItem(trans.gameObject);
            _showItemDic.Add(trans, skill);
        }
        var vo = _hitKillVoList[index];
        HitKillItem item = _showItemDic[trans];
        item.SetData(vo);
    }

    private void UpdateHitKillHistoryList() {
        // Looks up the boss by the model's current TargetBossId on every call, so changing the
        // target before a refresh switches which boss's history is shown.
        _hitKillVoList = _interServiceBossModel.BossInfoHelper.GetBossInfoVo(_interServiceBossModel.TargetBossId).HitKillHistoryList;
        _gridScroller.UpdateItemCount(_hitKillVoList.Count);
    }

    private void ListenInterServiceBossHitKillInfoUpdate(object obj) {
        UpdateHitKillHistoryList();
    }

    protected override void RegistEvents() {
        RegistEvent(EventEnum.OnInterServiceBossHitKillInfoUpdate, ListenInterServiceBossHitKillInfoUpdate);
    }

    protected override void OnShow() {
        base.OnShow();
        // Fills from cached data before sending the request, so the list is not empty while the
        // reply is pending. The reply arrives through the update event.
        UpdateHitKillHistoryList();
        _interServiceBossMsg.ReqInterServiceBossHitKillInfo(_interServiceBossModel.TargetBossId);
    }

    protected override void OnHide() {
        base.OnHide();
    }

    public override void OnViewShow() {
        base.OnViewShow();
        // Hides the popup whenever the parent view shows, so it appears only after a separate
        // SetVisible call.
        SetVisible(false);
    }

    public override void OnViewHide() {
        base.OnViewHide();
    }

    protected override void OnDispose() {
        base.OnDispose();
        // Disposes each cached row view, then empties the cache.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }

    private class HitKillItem : BaseItemView, IDisposable {
        /// <summary>
        /// Data of the row this view currently shows. It is replaced on every SetData because the
        /// view is reused across rows, and it is null until the first SetData.
        /// </summary>
        private InterServiceBossHitKillVo _vo;
        private ExtendText _txtHitKillInfo;

        public HitKillItem(GameObject go, UnityEngine.UI.ScrollRect scrollRect = null) : base(go, scrollRect) {
            InitView();
        }

        protected sealed override void InitView() {
            base.InitView();
            GameObject content = bxm.Search("content");
            // DestroyImmediate removes the old Text within this frame instead of at its end,
            // before the ExtendText is added to the same object.
            UnityEngine.Object.DestroyImmediate(content.Search<UnityEngine.UI.Text>());
            _txtHitKillInfo = UGUITools.AddMissingComponent<ExtendText>(content);
            UIUtil.SetWH(_txtHitKillInfo.rectTransform, 456, 40);
            _txtHitKillInfo.SetFontSize(24);
            _txtHitKillInfo.SetAnchor(TextAnchor.MiddleLeft);
            _txtHitKillInfo.SetColor(ColorUtil.ArtistColor[6], "0d7a0b");
            // Unlike the drop list, the player id comes from the stored row data (KillId) rather
            // than the link arguments. Only the "killer" tag is handled, and a click before any
            // data is set does nothing.
            _txtHitKillInfo.OnClick = delegate (string tag, string[] list) {
                if (tag == "killer" && _vo != null) {
                    RoleListMenuInfo info = new RoleListMenuInfo() {
                        playerId = _vo.KillId
                    };
                    WndRoleListMenu.ShowMenu(DisplayMenuType.Scene, info, RoleListMenuItem.PrivateChat);
                }
            };
        }

        public void SetData(InterServiceBossHitKillVo vo) {
            _vo = vo;
            _txtHitKillInfo.SetRichText(vo.KillInfo);
        }
    }
}
