/*
 * Shows a scrollable list of matches that can be watched. Each row gives the level, name, guild
 * and career icon of both sides. A GridScroller reuses row transforms and calls OnScrollChange
 * with a transform and a list index. Each transform gets one BattleInfoItem, cached in
 * _showItemDic, which is rebound to the entry at that index in the model's BattleWatchList.
 * Showing the panel first sizes the list from the data already held, then asks the server for a
 * new list, and the update event resizes it again with isSavePos set.
 */
using System;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

public class MasterBudoBattlePanel : PanelBase
{
    /// <summary>
    /// One row view bound to a single watch entry; the entry is kept so the watch button knows
    /// which match to join.
    /// </summary>
    private class BattleInfoItem : BaseItemView, IDisposable
    {
        private ButtonHelper _btnWatch;
        private IconHelper _iconCareerBlack;
        private Text _txtLvBlack;
        private Text _txtNameBlack;
        private Text _txtGuildBlack;
        private IconHelper _iconCareerWhite;
        private Text _txtLvWhite;
        private Text _txtNameWhite;
        private Text _txtGuildWhite;

        private MasterBudoBattleWatchVo _vo;

        public BattleInfoItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected sealed override void InitView()
        {
            _btnWatch = new ButtonHelper(bxm.Search("btnWatch"));
            // Does nothing until SetData has stored an entry. The observer request uses the black
            // side's player id, and the info window is hidden afterwards.
            _btnWatch.SetClickEvent(() =>
            {
                if (_vo != null)
                {
                    //发送请求观战数据
                    ModelManager.Get<RoleModel>().MsgRequestObserver(_vo.PlayerIdBalck);
                    //关闭信息窗口
                    UIManager.Instance.HideWnd<WndMasterBudoInfo>();
                }
            });
            _iconCareerBlack = new IconHelper(bxm.Search("career1"), true);
            _txtLvBlack = bxm.Search<Text>("level1");
            _txtNameBlack = bxm.Search<Text>("name1");
            _txtGuildBlack = bxm.Search<Text>("guild1");
            _iconCareerWhite = new IconHelper(bxm.Search("career2"), true);
            _txtLvWhite = bxm.Search<Text>("level2");
            _txtNameWhite = bxm.Search<Text>("name2");
            _txtGuildWhite = bxm.Search<Text>("guild2");
        }

        public void SetData(MasterBudoBattleWatchVo vo)
        {
            _vo = vo;
            // Both career icons load from the same "ui/login" path, using the icon name held in
            // the entry for each side.
            _iconCareerBlack.SetIcon("ui/login", vo.CareerIconBlack);
            _txtLvBlack.text = "lv" + vo.LevelBlack;
            _txtNameBlack.text = vo.NameBlack;
            _txtGuildBlack.text = vo.GuildNameBlack;
            _iconCareerWhite.SetIcon("ui/login", vo.CareerIconWhite);
            _txtLvWhite.text = "lv" + vo.LevelWhite;
            _txtNameWhite.text = vo.NameWhite;
            _txtGuildWhite.text = vo.GuildNameWhite;
        }

        /// <summary>
        /// Releases the base view, then the three helpers created in InitView.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            _btnWatch.Dispose();
            _iconCareerBlack.Dispose();
            _iconCareerWhite.Dispose();
        }
    }

    private MasterBudoModel _masterBudoModel;
    private MasterBudoMsg _masterBudoMsg;
    private GridScroller _gridScroller;

    /// <summary>
    /// Maps each reused row transform to its view, so scrolling rebinds an existing view instead of
    /// building a new one.
    /// </summary>
    private Dictionary<Transform, BattleInfoItem> _showItemDic;

    public MasterBudoBattlePanel(GameObject basePanel) : base(basePanel)
    {
    }

    protected override void Init()
    {
        base.Init();
        _masterBudoModel = ModelManager.Get<MasterBudoModel>();
        _masterBudoMsg = ModelManager.Get<MasterBudoMsg>();
        _showItemDic = new Dictionary<Transform, BattleInfoItem>();
        var scroll = _basePanel.Search("ScrollView");
        _gridScroller = scroll.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scroll.SearchIncludeChildren("item");
        _gridScroller._grid = scroll.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange);
    }


    /// <summary>
    /// Called by the scroller when a row is shown for a list index; e.g. when index 12 lands on a
    /// recycled transform, that transform's cached view is filled with BattleWatchList[12].
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            var item = new BattleInfoItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        var vo = _masterBudoModel.BattleInfoHelper.BattleWatchList[index];
        var helper = _showItemDic[trans];
        helper.SetData(vo);
    }

    private void UpdateBattleWatchList(bool isSavePos = false)
    {
        // isSavePos goes straight to the scroller: the event listener passes true, while OnShow
        // uses the default false.
        _gridScroller.UpdateItemCount(_masterBudoModel.BattleInfoHelper.BattleWatchList.Count,isSavePos);
    }

    private void ListenMasterBudoBattleWatchListUpdate(object obj)
    {
        UpdateBattleWatchList(true);
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnMasterBudoBattleWatchListUpdate, ListenMasterBudoBattleWatchListUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateBattleWatchList();
        // The request is sent after the list is sized from cached data; the listener registered in
        // RegistEvents resizes it when the watch list update event arrives.
        _masterBudoMsg.ReqMasterBudoBattleWatchList();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        // Disposes every cached row view, then clears the dictionary so no disposed view is looked
        // up again.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }
}
