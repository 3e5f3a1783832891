/*
 * Shows a scrolling list of New Year activity reward records, one rich-text line per record. On
 * show, the panel finds the New Year activity data, sizes the grid from its cached `RecordList`,
 * and asks the server for fresh records. The record-update event later repeats that lookup and
 * resize. The `GridScroller` calls `OnScrollChange` with a row transform and a list index. The
 * first time a transform is seen, a `RecordItem` is built for it and cached, and that item is
 * bound to the record at the index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class CommonActivityNewYearRecordPanel : PanelBase
{
    private GridScroller _gridScroller;
    /// <summary>
    /// Row views keyed by the grid's row transform, so each row is built once and rebound when it
    /// shows another index; all entries are disposed in `OnDispose`.
    /// </summary>
    private Dictionary<Transform, RecordItem> _showItemDic;
    private CommonActivityModel _commonActivityModel;
    private CommonActivityMsg _commonActivityMsg;
    /// <summary>
    /// Set by `UpdateRecordList`; `OnScrollChange` reads `RecordList` and `DrawConfig` from it, so
    /// rows can only be bound after the first update.
    /// </summary>
    private CommonActivityNewYearVo _commonActivityVo;

    /// <summary>
    /// Row view for one record, which replaces the prefab's plain `Text` with an `ExtendText` that
    /// renders rich text and reports clicks on tagged spans.
    /// </summary>
    private class RecordItem : BaseItemView, IDisposable
    {
        private game_common.net_msg.SpringFestivalRewardRecord _vo;
        private ExtendText _txtHitKillInfo;

        public RecordItem(GameObject go, UnityEngine.UI.ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }
        protected override void InitView()
        {
            base.InitView();
            GameObject content = bxm.Search("content");
            // Removed at once rather than at the end of the frame, so it is already gone when the
            // `ExtendText` is added to the same object.
            GameObject.DestroyImmediate(content.Search<UnityEngine.UI.Text>());
            _txtHitKillInfo = UGUITools.AddMissingComponent<ExtendText>(content);
            _txtHitKillInfo.rectTransform.SetWH(445, 60);
            _txtHitKillInfo.SetFontSize(24);
            _txtHitKillInfo.SetAnchor(UnityEngine.TextAnchor.MiddleLeft);
            _txtHitKillInfo.SetColor(ColorUtil.ArtistColor[6], "0d7a0b");
            // Only the "showitemtip" tag is handled: the first list entry is read as the item id
            // and an item tip opens for it. Clicks before the first `SetData` call are ignored
            // because `_vo` is still null.
            _txtHitKillInfo.OnClick = (tag, list) =>
            {
                if (tag == "showitemtip" && _vo != null)
                {
					int itemId = StringUtil.Str2Int(list[0]);
                    ViewManager.Get<WndTemplateItemTip>().Show(itemId, ItemMenuType.None, TipCloseOptions.Out);
                }
            };
        }

        public void SetData(game_common.net_msg.SpringFestivalRewardRecord vo, ConfigComactdrawdrop config)
        {
            _vo = vo;
            // The system message named by the draw config is the template; its placeholders get
            // `{0}` the player name, `{1}` the item id and `{2}` the decoded item name.
            string content = ConfigManager.GetConfig<ConfigSystemmessage>(config.SystemMessageID).Context;
            _txtHitKillInfo.SetRichText(string.Format(content, vo.name, vo.item_id, MessageDecodeUtil.DecodeParam("itemname_" + vo.item_id)));
        }
    }

    public CommonActivityNewYearRecordPanel(GameObject basePanel) : base(basePanel)
    {
    }

    protected override void Init()
    {
        base.Init();
        _basePanel.RaycastEnabled("mask");
        GameObject btn = _basePanel.SearchIncludeChildren("CommonCloseBtn");
        btn.RaycastEnabled();
        UIUtil.SetClickFunc(btn, (go) =>
        {
            SetVisible(false);
        });
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();

        _showItemDic = new Dictionary<Transform, RecordItem>();
        GameObject itemScroller = _basePanel.Search("ScrollView");
        _gridScroller = itemScroller.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = itemScroller.SearchIncludeChildren("item");
        _gridScroller._grid = itemScroller.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        // A transform seen for the first time gets a new row view; later calls reuse the cached
        // one.
        if (!_showItemDic.ContainsKey(trans))
        {
            RecordItem recordItem = new RecordItem(trans.gameObject);
            _showItemDic.Add(trans, recordItem);
        }
        // `index` is the record's position in `RecordList`, within the count last passed to
        // `UpdateItemCount`.
        game_common.net_msg.SpringFestivalRewardRecord vo = _commonActivityVo.RecordList[index];
        RecordItem item = _showItemDic[trans];
        item.SetData(vo, _commonActivityVo.DrawConfig);
    }

    private void UpdateRecordList()
    {
        // Takes the first activity whose type is NewYear; the `as` cast gives null if that entry
        // is not a `CommonActivityNewYearVo`.
        _commonActivityVo = _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.All).First(v => v.Info.Type == (int)CommonActivityEnum.NewYear) as CommonActivityNewYearVo;
        _gridScroller.UpdateItemCount(_commonActivityVo.RecordList.Count);
    }

    private void ListenCommonActivityNewYearRecordUpdate(System.Object obj)
    {
        UpdateRecordList();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnCommonActivityNewYearRecordUpdate, ListenCommonActivityNewYearRecordUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The list is updated before the request, because the request needs
        // `_commonActivityVo.Id`. Until the reply event arrives, the cached records are shown.
        UpdateRecordList();
        _commonActivityMsg.ReqNewYearRecord(_commonActivityVo.Id);
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();
        // Hides this panel whenever its view opens, so the panel appears only when something opens
        // it on purpose.
        SetVisible(false);
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        // Each cached row is disposed before the cache is emptied.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }
}
