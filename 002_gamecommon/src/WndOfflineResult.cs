/*
 * Offline-result window listing offline time, level change, exp gained and a scrolling grid of
 * reward items. Each OnShow notifies the panels in _panelList and then rebuilds everything from
 * OfflineModel through UpdateOfflineInfo. RewardItem rows are cached per recycled Transform and
 * bound by index to entries of _rewardList. The hook button opens WndOffline, and the OK button
 * hides this window.
 */
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.UI;
using UnityEngine.UI;
using BRIBETEC.Linq;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using game_common.net_msg;
using UnityEngine.Events;
using System;
public class WndOfflineResult : WndBase
{
    private const string Tab1 = "\t";
    private const string Tab3 = "\t\t\t";

    private OfflineModel _offlineModel;
    private List<PanelBase> _panelList;
    private List<Text> _txtInfoList;
    private ButtonHelper _btnOnHook;
    private ButtonHelper _btnOk;

    private List<item> _rewardList;
    private GridScroller _gridScroller;
    private Dictionary<Transform, RewardItem> _showItemDic;

    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _txtInfoList = new List<Text>();
        _offlineModel = ModelManager.Get<OfflineModel>();

    }

    protected override void InitUI()
    {
        base.InitUI();
        _go.RaycastEnabled("bg/mask");
        // Looks up five text fields named text0 to text4.
        for (int i = 0; i < 5; ++i)
        {
            _txtInfoList.Add(_go.Search<Text>("text" + i));
        }
        _btnOnHook = new ButtonHelper(_go.Search("btnOnHook"));
        _btnOk = new ButtonHelper(_go.Search("btnOk"));
        _btnOnHook.SetClickEvent(() =>
        {
            UIManager.Instance.GetWndIntance<WndOffline>().Show(1);
        });
        _btnOk.SetClickEvent(() =>
        {
            IsVisible = false;
        });


        _showItemDic = new Dictionary<Transform, RewardItem>();
        var scrollView = _go.Search("ScrollView");
        scrollView.RaycastEnabled();
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;

        _gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        _gridScroller._grid = scrollView.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange);
    }

    /// <summary>
    /// _rewardList must be assigned before rows are requested; UpdateOfflineInfo sets it before
    /// calling UpdateItemCount.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            var item = new RewardItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        var rewardItem = _showItemDic[trans];
        rewardItem.SetData(_rewardList[index]);
    }

    private void UpdateOfflineInfo()
    {
        // Drops entries with item_id 4 and sorts the rest by configured quality, highest first.
        // For example, qualities 2, 5 and 3 become 5, 3 and 2. Every remaining item needs a
        // ConfigItemBase entry.
        _rewardList = _offlineModel.OfflineRewardList.Where(v => !(v.item_id == 4)).OrderByDescending(v =>
            {
                var itemCfg = ConfigManager.GetConfig<ConfigItemBase>(v.item_id);
                return itemCfg.Quality;
            }).ToList();
        // The hex colour is passed as a format argument so each line can colour its values.
        var styleColor = ColorUtil.ToHexString(ColorUtil.ArtistColor[3]);
        // Offline time and remaining time are both formatted as hours and minutes and combined
        // into one argument for word 1001645.
        _txtInfoList[0].text =
        string.Format(LanguageManager.GetWord(1001645),
        string.Format("{0}(剩余:{1})", Util.FormatTime(_offlineModel.OfflineTime, TimeFormatType.Hour_Min, LanguageManager.GetWord(1000515)), Util.FormatTime(_offlineModel.OfflineRestTime, TimeFormatType.Hour_Min, LanguageManager.GetWord(1000515))),
        styleColor);

        _txtInfoList[1].text = string.Format("等               级：<color=#{2}>{0}->{1}</color>", _offlineModel.OldLevel, _offlineModel.NewLevel, styleColor);

        _txtInfoList[2].text =
        string.Format(LanguageManager.GetWord(1001647),
        ModelManager.Get<BagModel>().ConvertCountToStringDesc(_offlineModel.Exp),
        styleColor);

        // The item-list heading is hidden when there are no rewards to show.
        _txtInfoList[4].SetActive(_rewardList.Count > 0);
        var itemList = LanguageManager.GetWord(1001648);
        _txtInfoList[4].text = itemList;

        // Resizes the grid to the filtered reward count, which triggers OnScrollChange for the
        // rows it shows.
        _gridScroller.UpdateItemCount(_rewardList.Count, false);
    }

    private void ListenOfflineInfoUpdate(object obj)
    {
        UpdateOfflineInfo();
    }

    protected override void RegistEvents()
    {
    }

    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel =>
        {
            panel.OnViewShow();
        });
        UpdateOfflineInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel =>
        {
            panel.OnViewHide();
        });
    }

    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
    }

    #region RewardItem

    class RewardItem : BaseItemView
    {
        private item _vo;
        private IconHelper _icon;

        public RewardItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();
            // The icon wraps the row's root object itself.
            _icon = new IconHelper(_go, setNativeSize: true);
            _icon.SetClickEvent(go =>
            {
                // _vo is null until the first SetData, so a click before then does nothing.
                if (_vo != null)
                {
                    var itemBase = ConfigManager.GetConfig<ConfigItemBase>(_vo.item_id);
                    ViewManager.Get<WndTemplateItemTip>().Show(itemBase, ItemMenuType.None, TipCloseOptions.Out);
                }
            });
        }

        public void SetData(item vo)
        {
            _vo = vo;
            var itemCfg = ConfigManager.GetConfig<ConfigItemBase>(vo.item_id);
            _icon.SetIcon(itemCfg.Folder, itemCfg.Icon);
            _icon.SetQuality(itemCfg.Quality);
            _icon.SetNum((int)_vo.num);
            // The count label is shown only for stacks of more than one.
            _icon.SetNumVisible(_vo.num > 1);
        }

        public override void Dispose()
        {
            base.Dispose();
            _icon.Dispose();
        }
    }
    #endregion
}
