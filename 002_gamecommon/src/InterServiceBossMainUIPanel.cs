/*
 * Shows a vertical, recycled list of the cross-server bosses and statues of the player's current
 * dungeon, with statue rows first and boss rows after them. A GridScroller calls OnScrollChange
 * for each visible row, and each row transform gets one BossItem, kept in _showItemDic for reuse.
 * UpdateInterServiceBossList rebuilds the filtered boss list and sets the scroller's row count. It
 * runs on show and on every boss or statue info update event, while showing the panel and loading
 * a scene also request fresh data from the server. Each BossItem runs its own countdown timers,
 * which the panel stops when the view hides and disposes with the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using UnityEngine.UI;
using BRIBETEC.Linq;


public class InterServiceBossMainUIPanel : PanelBase
{
    private InterServiceBossModel _interServiceBossModel;
    private InterServiceBossMsg _interServiceBossMsg;
    private GridScroller _gridScroller;
    /// <summary>
    /// Rows are reused, so each transform gets one BossItem, made once and rebound by SetData.
    /// </summary>
    private Dictionary<Transform,BossItem> _showItemDic;

    /// <summary>
    /// Holds only the bosses of the current dungeon; row indexes past the statue rows map into this
    /// list.
    /// </summary>
    private List<InterServiceBossInfoVo> _itemList;

    public InterServiceBossMainUIPanel(GameObject basePanel) : base(basePanel)
    {
        
    }
    protected override void Init()
    {
        base.Init();

        _interServiceBossModel = ModelManager.Get<InterServiceBossModel>();
        _interServiceBossMsg = ModelManager.Get<InterServiceBossMsg>();

        _showItemDic = new Dictionary<Transform, BossItem>();
        _itemList = new List<InterServiceBossInfoVo>();

        var scrollView = _basePanel.Search("ScrollView");
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        _gridScroller._grid = scrollView.Search<RectTransform>("grid");
        // OnScrollChange becomes the callback that binds data to each row transform the scroller
        // shows.
        _gridScroller.Init(OnScrollChange, 0);
    }


    void OnScrollChange(Transform trans,int index)
    {
        // Scrolling hands back the same transforms, so a BossItem is built only the first time a
        // transform is seen.
        if (!_showItemDic.ContainsKey(trans))
            _showItemDic.Add(trans,new BossItem(trans.gameObject));


        // The statue count is read again on each bind, so it must match the count used in
        // UpdateInterServiceBossList or the index split shifts.
        var selfSceneId = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;
        var statueNumShuoldShowInDungeon = _interServiceBossModel.StatueInfoHelper.GetStatueNumShouldShowInDungeon(selfSceneId);

        // Statue rows come first: with 2 statues, indexes 0 and 1 bind statues and index 3 binds
        // _itemList[1].
        if (index < statueNumShuoldShowInDungeon)
        {
            var statueVo = _interServiceBossModel.StatueInfoHelper.GetStatueVoByDungeonIdAndIndex(selfSceneId,index);
            var itemView = _showItemDic[trans];
            itemView.SetData(statueVo);
        }
        else
        {
            var data = _itemList[index - statueNumShuoldShowInDungeon];
            var itemView = _showItemDic[trans];
            itemView.SetData(data);
        }
    }


    
    void UpdateInterServiceBossList()
    {
        var selfId =  RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;

        // Keeps only bosses whose configured dungeon equals the player's current dungeon id.
        _itemList = _interServiceBossModel.BossInfoHelper.BossInfoList.Where(v => v.BossConfig.dungeonconfig == selfId).ToList();
        // The row count is bosses plus statues for this dungeon, which matches the split in
        // OnScrollChange.
        _gridScroller.UpdateItemCount(_itemList.Count + _interServiceBossModel.StatueInfoHelper.GetStatueNumShouldShowInDungeon(selfId),false,false);
    }


    void ListenInterServiceBossInfoUpdate(object obj)
    {
      UpdateInterServiceBossList();
    }

    void ListenInterServiceStatueInfoUpdate(object obj)
    {
      
        UpdateInterServiceBossList();
    }


    void ListenSceneChange(object obj)
    {
        // Only boss info is requested again on scene load; the list is redrawn when the boss
        // update event fires.
        _interServiceBossMsg.ReqInterServiceBossInfo();        
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnInterServiceBossInfoUpdate,ListenInterServiceBossInfoUpdate);
        RegistEvent(EventEnum.OnInterServiceStatueInfoUpdate, ListenInterServiceStatueInfoUpdate);
        RegistEvent(EventEnum.onSceneLoaded, ListenSceneChange);   
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Draws from cached model data first, then requests fresh boss and statue info from the
        // server.
        UpdateInterServiceBossList();
        _interServiceBossMsg.ReqInterServiceBossInfo();
        _interServiceBossMsg.ReqInterServiceStatueInfo();

    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
        // Stops every row's countdowns while hidden; SetData starts them again when rows are
        // rebound.
        _showItemDic.Values.Foreach(v=>v.StopTimer());

    }
   

    protected override void OnDispose()
    {
        base.OnDispose();
        // Disposing each row item also disposes its two timers; the map is then emptied.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }







    /// <summary>
    /// One list row, bound to either a boss or a statue, never both at once.
    /// </summary>
    class BossItem:BaseItemView,IDisposable
    {
        private GameObject _imgSelected;

        private Text _txtBossInfo;
        private Text _txtBossStatus;

        /// <summary>
        /// The boss bound to this row; it is null while a statue is bound.
        /// </summary>
        private InterServiceBossInfoVo _vo;
        private Timer _timer;



        /// <summary>
        /// The statue bound to this row; it is null while a boss is bound.
        /// </summary>
        private InterServiceStatueVo _statueVo;
        private Timer _statueTimer;

        /// <summary>
        /// _color1 marks a running respawn countdown, and _color2 marks a ready boss and statue
        /// countdowns.
        /// </summary>
        static private Color _color1 = ColorUtil.ArtistColor[7];
        static private Color _color2 = ColorUtil.HtmlColorToUnityColor("20df3b");

        public BossItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();  
        }


        protected sealed override void InitView()
        {
            base.InitView();

            bxm.RaycastEnabled("bg");
            _imgSelected = bxm.Search("highLight");

            _txtBossInfo = bxm.Search<Text>("bossInfo");
            _txtBossStatus = bxm.Search<Text>("bossStatus");

            _timer = new Timer();
            // Boss countdown: while the bound boss is dead, it shows the time left until
            // NextBornTime. Once that reaches zero, the timer stops and the text turns to the same
            // word SetData shows for a living boss. Example: NextBornTime 1000 and server time 940
            // give 60 seconds, shown as hours, minutes and seconds.
            _timer.Set(1,(i)=>
            {
                if (_vo != null &&  _vo.Status == WorldBossStatus.Dead)
                {
                    var cdTime = _vo.NextBornTime - Util.GetServerTime();
                    if (cdTime > 0)
                    {
                        _txtBossStatus.text = Util.FormatTime(_vo.NextBornTime - Util.GetServerTime(), TimeFormatType.Hour_Min_Sec_EX);
                        _txtBossStatus.color = _color1;
                    }
                    else
                    {
                        _timer.Stop();
                        _txtBossStatus.color = _color2;
                        _txtBossStatus.text = LanguageManager.GetWord(1001243);
                    }

                }

            },true);


            _statueTimer = new Timer();
            // Statue countdown: once NextBornTime has passed, the statue vo is asked to move it
            // forward. The minutes and seconds left are then shown, or empty text if the time is
            // still negative.
            _statueTimer.Set(1, (i) =>
            {
                if (_statueVo != null)
                {
                    if (_statueVo.NextBornTime < Util.GetServerTime())
                    {
                        _statueVo.UpdateNextBornTime();
                    }

                   var cdTime = _statueVo.NextBornTime - Util.GetServerTime();
                   _txtBossStatus.text = cdTime < 0 ? "" : Util.FormatTime(cdTime,TimeFormatType.Min_Sec);
                }

            }, true);

            // Clicking a boss row walks the player toward that boss by id, while a statue row only
            // shows an error tip.
            UIUtil.SetClickFunc(bxm,(go)=> 
            {
                if (_vo != null)
                {
                    ControlManager.Get<InterServiceBossControl>().WalkToInterServiceBoss(_vo.Id);
                }else if(_statueVo != null)
                {
                    QuickTips.ShowErrorMsg(820112);
                }
            });
        }


        public void SetData(InterServiceBossInfoVo vo)
        {
            // Both timers stop and the other data field is cleared, so only the new data drives
            // the row; with null, the row keeps its old text.
            _timer.Stop();
            _statueTimer.Stop();
            _vo = vo;
            _statueVo = null;
            if (vo == null)
                return;

            _txtBossInfo.text = string.Format("{0}{2} Lv.{1}", vo.Name, vo.Level,vo.Name.Length <= 2 ? "  " : "  ");
            _txtBossStatus.color = ColorUtil.HtmlColorToUnityColor("#20df3b");
            _txtBossStatus.text = LanguageManager.GetWord(1001243);

            // Only a dead boss needs the countdown; a living boss keeps the word set above.
            if (_vo.Status == WorldBossStatus.Dead)
                _timer.Start(true);
            else
                _timer.Stop();
        }

        public void SetData(InterServiceStatueVo vo)
        {
            _timer.Stop();
            _statueTimer.Stop();
            _vo = null;
            _statueVo = vo;

            if (vo == null)
                return;

            _txtBossInfo.text = string.Format(LanguageManager.GetWord(1001370),vo.Info.name,vo.Num);
            _txtBossStatus.color = _color2;
            // Only the statue timer writes the status text here, so the old text stays until its
            // first tick.
            _statueTimer.Start(true);
        }

        public void StopTimer()
        {
            _timer.Stop();
            _statueTimer.Stop();
        }


        protected override void ItemViewOnPointDown(GameObject go)
        {
            base.ItemViewOnPointDown(go);
            // The highlight shows only while the row is pressed.
            _imgSelected.SetActive(true);

        }

        protected override void ItemViewOnPointUp(GameObject go)
        {
            base.ItemViewOnPointUp(go);

            _imgSelected.SetActive(false);
        }

        public override void Dispose()
        {
            base.Dispose();
            // Both timers are disposed after the base item, whichever kind of data was bound.
            _timer.Dispose();
            _statueTimer.Dispose();
        }
    }

}
