/*
 * Shows a scrollable list for one floor, with statue rows first and boss rows after them, and each
 * row is a recycled view wrapped by the nested item class. When the panel is shown, it takes the
 * floor from the model's targeted boss. It then sizes the scroller to the statue count plus the
 * floor's boss count and maps each scroll index back to a statue or a boss. Clicking a row writes
 * the target boss or statue id into the shared model and sends a click event. The panel's
 * listeners then either move the highlight or, when the boss is on another floor, rebuild the list
 * for that floor, while per-row timers drive the respawn countdown text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class InterServiceBossListPanel : PanelBase
{
    /// <summary>
    /// Row view used for both statue and boss data. After SetData at most one of _vo and _statueVo
    /// is set, and that decides which timer runs, what a click does and which id Selected compares
    /// against.
    /// </summary>
    private class BossItem : BaseItemView, System.IDisposable
    {
        /// <summary>
        /// Text color used while a dead boss is counting down to respawn.
        /// </summary>
        private static Color _color1 = ColorUtil.HtmlColorToUnityColor("D25050FF");
        /// <summary>
        /// Color for the ready text and for statue countdowns.
        /// </summary>
        private static Color _color2 = ColorUtil.HtmlColorToUnityColor("4BA921FF");
        private IconHelper _imgSelect;
        private Text _txtBossName;
        private Text _txtBossLevel;
        private Text _txtBossStatus;

        private InterServiceBossInfoVo _vo;
        /// <summary>
        /// Runs only while the shown boss is dead and stops itself once the respawn time is
        /// reached.
        /// </summary>
        private Timer _timer;

        private InterServiceStatueVo _statueVo;
        /// <summary>
        /// Statue countdown timer; it keeps running and moves the statue's next time forward
        /// whenever that time has passed.
        /// </summary>
        private Timer _statueTimer;

        public BossItem(GameObject go,ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected sealed override void InitView()
        {
            base.InitView();
            bxm.RaycastEnabled("bg");
            _imgSelect = new IconHelper(bxm.Search<Image>("highLight"), false);
            _txtBossName = bxm.Search<Text>("bossName");
            _txtBossLevel = bxm.Search<Text>("bossLevel");
            _txtBossStatus = bxm.Search<Text>("bossInfo");

            _timer = new Timer();
            // Each tick recomputes the remaining seconds from server time, so no countdown state
            // is stored. Once restTime is zero or less, the timer stops and the row shows the
            // ready word; for example, NextBornTime 1000 with server time 1000 gives 0 and ends
            // the countdown.
            _timer.Set(1, (i) =>
            {
                if (_vo != null && _vo.Status == WorldBossStatus.Dead)
                {
                    int restTime = _vo.NextBornTime - Util.GetServerTime();
                    if (restTime > 0)
                    {
                        _txtBossStatus.text = Util.FormatTime(_vo.NextBornTime - Util.GetServerTime(),TimeFormatType.Hour_Min_Sec_EX, "{0}:{1}:{2}");
                        _txtBossStatus.color = _color1;
                    }
                    else
                    {
                        _timer.Stop();
                        _txtBossStatus.color = _color2;
                        _txtBossStatus.text = LanguageManager.GetWord(1001243);
                    }
                }
            });
            _statueTimer = new Timer();
            _statueTimer.Set(1, (i) =>
            {
                if (_statueVo != null)
                {
                    // When the stored time has already passed, the vo is asked for its next time
                    // before the rest is computed. A rest that is still negative shows an empty
                    // string rather than a negative clock.
                    if (_statueVo.NextBornTime < Util.GetServerTime())
                        _statueVo.UpdateNextBornTime();
                    int rest = _statueVo.NextBornTime - Util.GetServerTime();
                    _txtBossStatus.text = rest >= 0 ? Util.FormatTime(rest, TimeFormatType.Min_Sec, "{0}:{1}") : "";
                }
            });

            // Clicking the boss that is already targeted, while no statue is targeted, does
            // nothing. Otherwise the statue target is cleared so the boss highlight logic applies
            // again. A statue click sets only TargetStatueId and leaves TargetBossId unchanged.
            UIUtil.SetClickFunc(bxm, (go) =>
            {
                if (_vo != null)
                {
                    var model = ModelManager.Get<InterServiceBossModel>();
                    if (model.TargetStatueId == 0 && _vo.Id == model.TargetBossId)
                        return;
                    model.TargetStatueId = 0;
                    model.TargetBossId = _vo.Id;
                    EventManager.Send(EventEnum.OnInterServiceBossInfoClick);
                }
                else if (_statueVo != null)
                {
                    var model = ModelManager.Get<InterServiceBossModel>();
                    if (_statueVo.FakeId == model.TargetStatueId)
                        return;
                    model.TargetStatueId = _statueVo.FakeId;
                    EventManager.Send(EventEnum.OnInterServiceStatueInfoClick);
                }
            });
        }

        /// <summary>
        /// Both timers are stopped first because a recycled row may still be ticking for its
        /// previous data. The status text defaults to the ready word; only a dead boss starts the
        /// countdown, which replaces that word on the next tick while time remains.
        /// </summary>
        public void SetData(InterServiceBossInfoVo vo)
        {
            _timer.Stop();
            _statueTimer.Stop();

            _vo = vo;
            _statueVo = null;
            _txtBossName.text = vo.Name;
            _txtBossLevel.text = "Lv." + vo.Level;
            _txtBossStatus.color = _color2;
            _txtBossStatus.text = LanguageManager.GetWord(1001243);

            if (_vo.Status == WorldBossStatus.Dead)
            {
                _timer.Start();
            }
            else
            {
                _timer.Stop();
            }
        
            bxm.name = string.Format("item_{0}", vo.Id);

            // The highlight is recomputed only when no statue is targeted; with a statue target
            // the row keeps whatever highlight state it already had.
            if (ModelManager.Get<InterServiceBossModel>().TargetStatueId == 0)
                _imgSelect.SetVisible(ModelManager.Get<InterServiceBossModel>().TargetBossId == vo.Id);
        }

        /// <summary>
        /// Clearing _vo first makes the click and Selected paths treat this row as a statue. A null
        /// vo leaves the row with its old texts and no timer running.
        /// </summary>
        public void SetData(InterServiceStatueVo vo)
        {
            _timer.Stop();
            _statueTimer.Stop();

            _vo = null;
            _statueVo = vo;
            if (vo == null)
                return;
            _txtBossName.text = vo.Info.name;
            // Level text is a localized prefix followed by the statue's Num.
            _txtBossLevel.text = LanguageManager.GetWord(1001244) + vo.Num;
            _txtBossStatus.color = _color2;
            _statueTimer.Start();
            
            bxm.name = string.Format("item_{0}", vo.Id);

            // Statue rows compare the target against FakeId, not Id.
            _imgSelect.SetVisible(ModelManager.Get<InterServiceBossModel>().TargetStatueId == vo.FakeId);
        }


        /// <summary>
        /// The id is matched against the boss Id or the statue FakeId, depending on which data the
        /// row holds; a row holding neither is left untouched.
        /// </summary>
        public void Selected(int id)
        {
            if (_vo != null)
            {
                _imgSelect.SetVisible(id == _vo.Id);
            }
            else if(_statueVo != null)
            {
                _imgSelect.SetVisible(id == _statueVo.FakeId);
            }
        }

        public void StopTimer()
        {
            _timer.Stop();
            _statueTimer.Stop();
        }

        public override void Dispose()
        {
            base.Dispose();
            _timer.Dispose();
            _statueTimer.Dispose();
            _imgSelect.Dispose();
        }
    }



    private GridScroller _gridScroller;
    /// <summary>
    /// Row wrappers keyed by the scroller's recycled transforms; each wrapper is created the first
    /// time its transform appears and reused afterwards.
    /// </summary>
    private Dictionary<Transform, BossItem> _showItemDic;
    /// <summary>
    /// Floor currently listed; it is set from the targeted boss in OnShow and when a boss on
    /// another floor is clicked.
    /// </summary>
    private int _floor;
    private List<InterServiceBossInfoVo> _bossInfoVoList;

    private RectTransform _imgBg;
    private RectTransform _scrollView;

    private InterServiceBossModel _interServiceBossModel;
    //============================================================PanelBase
    public InterServiceBossListPanel(GameObject basePanel)
        : base(basePanel)
    {
    }

    protected override void Init()
    {
        base.Init();
        _interServiceBossModel = ModelManager.Get<InterServiceBossModel>();
        _showItemDic = new Dictionary<Transform, BossItem>();
        _imgBg = _basePanel.Search<RectTransform>("bg");
        _scrollView = _basePanel.Search<RectTransform>("ScrollView");
        GameObject scrollObj = _basePanel.Search("ScrollView");
        // The scroller is added at runtime and given its row prefab and grid before Init, with
        // OnScrollChange as the callback that fills each row.
        _gridScroller = scrollObj.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scrollObj.SearchIncludeChildren("item");
        _gridScroller._grid = scrollObj.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange, 0, Vector2.zero);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            BossItem item = new BossItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }


        // Statues take the first indices and bosses the rest. For example, with 2 statues, index 1
        // shows the second statue and index 3 shows _bossInfoVoList[1].
        int statueNumShouldShow = _interServiceBossModel.StatueInfoHelper.GetStatueNumShouldShow(_floor);

        if (index < statueNumShouldShow)
        {
            InterServiceStatueVo vo = _interServiceBossModel.StatueInfoHelper.GetStatueVoByFloorAndIndex(_floor, index);
            BossItem item = _showItemDic[trans];
            item.SetData(vo);
        }
        else
        {
            InterServiceBossInfoVo vo = _bossInfoVoList[index - statueNumShouldShow];
            BossItem item = _showItemDic[trans];
            item.SetData(vo);
        }
    }

    private void UpdateInterServiceBossList()
    {
        // Sets fixed heights on the background and scroll view, reloads the floor's bosses, then
        // sizes the scroller to statues plus bosses.
        Vector2 imgBgsize = _imgBg.sizeDelta;
        imgBgsize.y = 336;
        _imgBg.sizeDelta = imgBgsize;

        Vector2 scrollviewsize = _scrollView.sizeDelta;
        scrollviewsize.y = 319;
        _scrollView.sizeDelta = scrollviewsize;


        _bossInfoVoList = _interServiceBossModel.BossInfoHelper.GetBossList(_floor);

        int statueNumShouldShow = _interServiceBossModel.StatueInfoHelper.GetStatueNumShouldShow(_floor);


        _gridScroller.UpdateItemCount(_bossInfoVoList.Count + statueNumShouldShow);

        // A targeted statue scrolls to the top, where the statues sit. Otherwise the start index
        // is the boss's Index plus the statue count minus the first listed boss's Index: with 2
        // statues, a first Index of 5 and a target Index of 7, scrolling starts at 7 + 2 - 5 = 4.
        if (_interServiceBossModel.TargetStatueId > 0)
        {
            _gridScroller.DisplayItemFromStartIdx(0);
        }
        else if (_interServiceBossModel.TargetBossId > 0)
        {
            InterServiceBossInfoVo vo = _interServiceBossModel.BossInfoHelper.GetBossInfoVo(_interServiceBossModel.TargetBossId);
            _gridScroller.DisplayItemFromStartIdx(vo.Index + statueNumShouldShow - _bossInfoVoList.First().Index);
        }
    }

    private void UpdateInterServiceBossTarget()
    {
        // Every live row receives the boss id; statue rows compare it with their FakeId.
        _showItemDic.Values.Foreach(item => item.Selected(_interServiceBossModel.TargetBossId));
    }

    private void UpdateInterServiceStatueTarget()
    {
        _showItemDic.Values.Foreach(item => item.Selected(_interServiceBossModel.TargetStatueId));
    }
    //============================================================Listener
    private void ListenInterServiceBossInfoClick(object obj)
    {
        
        // The clicked boss is read back from TargetBossId. If it belongs to another floor, the
        // list is rebuilt for that floor, which also scrolls to it.
        InterServiceBossInfoVo vo = _interServiceBossModel.BossInfoHelper.GetBossInfoVo(_interServiceBossModel.TargetBossId);
        if (vo.BossConfig.Floor == _floor)
        {
            UpdateInterServiceBossTarget();
        }
        else
        {
            _floor = vo.BossConfig.Floor;
            UpdateInterServiceBossList();
        }
    }

    private void ListenInterServiceStatueInfoClick(object obj)
    {
        InterServiceStatueVo vo = _interServiceBossModel.StatueInfoHelper.GetStatueVoByFadeId(_interServiceBossModel.TargetStatueId);
        // A statue click only moves the highlight when that statue is on the listed floor;
        // otherwise nothing changes.
        if(vo == null)
            return;
        if (vo.Info.layer == _floor)
        {
            UpdateInterServiceStatueTarget();
        }
    }

    private void ListenInterServiceBossInfoUpdate(object obj)
    {
        // Data updates redraw the visible rows through the scroller without resizing the list.
        _gridScroller.RefreshCurrent();
    }

    private void ListenInterServiceStatueInfoUpdate(object obj)
    {
        _gridScroller.RefreshCurrent();
    }
    //============================================================Event
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnInterServiceBossInfoClick, ListenInterServiceBossInfoClick);
        RegistEvent(EventEnum.OnInterServiceStatueInfoClick,ListenInterServiceStatueInfoClick);

        RegistEvent(EventEnum.OnInterServiceBossInfoUpdate, ListenInterServiceBossInfoUpdate);
        RegistEvent(EventEnum.OnInterServiceStatueInfoUpdate, ListenInterServiceStatueInfoUpdate);
    }


    protected override void OnShow()
    {
        base.OnShow();
        // TargetBossId must resolve to a boss, because that boss's floor picks which list is
        // shown.
        InterServiceBossInfoVo vo = _interServiceBossModel.BossInfoHelper.GetBossInfoVo(_interServiceBossModel.TargetBossId);
        _floor = vo.BossConfig.Floor;
        UpdateInterServiceBossList();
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
        // Row timers stop on hide and start again only when SetData runs for a row.
        _showItemDic.Values.Foreach(v => v.StopTimer());
    }

    protected override void OnDispose()
    {
        base.OnDispose();

        // Disposes every row created so far and empties the map.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }
}
