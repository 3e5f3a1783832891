/*
 * A vertically scrolling list of world bosses for one boss type and floor. OnShow picks the floor
 * from the targeted boss, and UpdateWorldBossList resizes the layout, loads that list, sets the
 * row count and scrolls to the target. The GridScroller reuses row transforms, and OnScrollChange
 * wraps each one once in a BossItem and binds it to the boss at the requested index. Clicking a
 * row sets the model's TargetBossId and broadcasts OnWorldBossInfoClick. The panel answers either
 * by moving the highlight or, for another floor, by reloading the list. Each BossItem runs its own
 * timer to show a respawn countdown for dead bosses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class WorldBossListPanel : PanelBase
{
    private GridScroller _gridScroller;
    /// <summary>
    /// Keyed by row transform, so each pooled row gets exactly one BossItem that is rebound as the
    /// scroller reuses it.
    /// </summary>
    private Dictionary<Transform, BossItem> _showItemDic;
    /// <summary>
    /// Floor passed to GetBossList: 0 for Person and Abyss targets, otherwise the target boss
    /// config's floor.
    /// </summary>
    private int _floor;
    private List<WorldBossInfoVo> _bossInfoVoList;
    private RectTransform _imgBg, _scrollView;
    private WorldBossModel _worldBossModel;

    public WorldBossListPanel(GameObject basePanel)
        : base(basePanel)
    {

    }

    protected override void Init()
    {
        base.Init();
        _worldBossModel = ModelManager.Get<WorldBossModel>();
        _showItemDic = new Dictionary<Transform, BossItem>();
        _imgBg = _basePanel.Search<RectTransform>("bg");
        _scrollView = _basePanel.Search<RectTransform>("ScrollView");
        var scrollRoot = _basePanel.Search("ScrollView");
        _gridScroller = scrollRoot.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scrollRoot.SearchIncludeChildren("item");
        _gridScroller._grid = scrollRoot.Search<RectTransform>("grid");
        // OnScrollChange indexes _bossInfoVoList, which UpdateWorldBossList fills before it sets
        // the item count.
        _gridScroller.Init(OnScrollChange);
    }

    void OnScrollChange(Transform trans, int index)
    {
        // Creates the wrapper lazily the first time a transform is seen; later binds reuse it.
        if (_showItemDic.ContainsKey(trans) == false)
        {
            var item = new BossItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }

        var info = _bossInfoVoList[index];

        var itemObj = _showItemDic[trans];
        itemObj.SetData(info);
    }

    void UpdateWorldBossList()
    {
        var vo = _worldBossModel.BossInfoHelper.GetBossInfoVo(_worldBossModel.TargetBossId);

        // Normal and Home types show an extra bar, so background and scroll view shrink (388 to
        // 336, 370 to 319) to leave room for it.
        var isShowBar = vo.BossType == EnumBossType.Normal || vo.BossType == EnumBossType.Home;
        var size = _imgBg.sizeDelta;
        size.y = isShowBar ? 336 : 388;
        _imgBg.sizeDelta = size;
        size = _scrollView.sizeDelta;
        size.y = isShowBar ? 319 : 370;
        _scrollView.sizeDelta = size;

        _bossInfoVoList = _worldBossModel.BossInfoHelper.GetBossList(vo.BossType, _floor);
        _gridScroller.UpdateItemCount(_bossInfoVoList.Count, false);
        // The start position is the target's Index relative to the first listed boss: first Index
        // 10 and target Index 13 scroll to position 3.
        _gridScroller.DisplayItemFromStartIdx(vo.Index - _bossInfoVoList.First().Index);
    }

    void UpdateWorldBossTarget()
    {
        // Only rows created so far are updated; rows bound later set their highlight in SetData.
        _showItemDic.Values.Foreach(item => item.Selected(_worldBossModel.TargetBossId));
    }

    void ListenWorldBossInfoClick(object obj)
    {
        var vo = _worldBossModel.BossInfoHelper.GetBossInfoVo(_worldBossModel.TargetBossId);
        // Person and Abyss bosses always use floor 0, so for them, as for a same-floor boss, only
        // the highlight moves. Any other floor change reloads the list and scroll position.
        if (vo.BossType == EnumBossType.Person ||
            vo.BossType == EnumBossType.Abyss ||
            vo.BossConfig.Floor == _floor)
        {
            UpdateWorldBossTarget();
        }
        else
        {
            _floor = vo.BossConfig.Floor;
            UpdateWorldBossList();
        }
    }

    void ListenWorldBossInfoUpdate(object obj)
    {
        _gridScroller.RefreshCurrent();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnWorldBossInfoClick, ListenWorldBossInfoClick);
        RegistEvent(EventEnum.OnWorldBossInfoUpdate, ListenWorldBossInfoUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();

        var targetBossInfo = _worldBossModel.BossInfoHelper.GetBossInfoVo(_worldBossModel.TargetBossId);
        _floor = targetBossInfo.BossType == EnumBossType.Person || targetBossInfo.BossType == EnumBossType.Abyss ?
            0 : targetBossInfo.BossConfig.Floor;

        UpdateWorldBossList();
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
        // Countdowns stop while the view is hidden and are restarted only by SetData when a row is
        // bound again.
        _showItemDic.Values.Foreach(v => v.StopTimer());
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }

    /// <summary>
    /// One list row that shows a boss's name, level, status or countdown and highlight, and that
    /// retargets the model when clicked.
    /// </summary>
    class BossItem : BaseItemView
    {
        private IconHelper _imgSelect;
        private Text _txtBossName;
        private Text _txtBossLevel;
        private Text _txtBossStatus;
        private WorldBossInfoVo _vo;
        private Timer _timer;

        /// <summary>
        /// _color1 marks countdowns and blocked states; _color2 marks the default status text.
        /// </summary>
        private static Color _color1 = ColorUtil.HtmlColorToUnityColor("D25050FF");
        private static Color _color2 = ColorUtil.HtmlColorToUnityColor("4BA921FF");

        public BossItem(GameObject go, ScrollRect scrollRect = null)
            : base(go, scrollRect)
        {
            InitView();
        }

        protected override sealed void InitView()
        {
            base.InitView();
            bxm.RaycastEnabled("bg");
            _imgSelect = new IconHelper(bxm.Search<Image>("highLight"));
            _txtBossName = bxm.Search<Text>("bossName");
            _txtBossLevel = bxm.Search<Text>("bossLevel");
            _txtBossStatus = bxm.Search<Text>("bossInfo");
            _timer = new Timer();
            // While the bound boss is dead, each tick either stops the timer for an under-level
            // Person boss or shows the remaining respawn time. Once that time reaches zero, it
            // stops and restores the default text and color.
            _timer.Set(1, i =>
            {
                if (_vo != null &&
                    _vo.Status == WorldBossStatus.Dead)
                {
                    var level = RoleControl.SelfData._level;
                    if (_vo.BossType == EnumBossType.Person && level < _vo.PersonBossConfig.playerlvllimit)
                    {
                        _timer.Stop();
                    }
                    else
                    {
                        // For example, NextBornTime 1000 against server time 970 gives 30, which
                        // is formatted as hours:minutes:seconds.
                        long leftTime = _vo.NextBornTime - Util.GetServerTime();
                        if (leftTime > 0)
                        {
                            _txtBossStatus.text = Util.FormatTime(_vo.NextBornTime - Util.GetServerTime(), TimeFormatType.Hour_Min_Sec_EX, "{0}:{1}:{2}");
                            _txtBossStatus.color = _color1;
                        }
                        else
                        {
                            _timer.Stop();
                            _txtBossStatus.color = _color2;
                            _txtBossStatus.text = LanguageManager.GetWord(1001243);
                        }
                    }
                }
            });


            UIUtil.SetClickFunc(bxm, go =>
            {
                // Clicking an unbound row or the boss already targeted does nothing, so no event
                // is sent.
                if (_vo == null || _vo.Id == ModelManager.Get<WorldBossModel>().TargetBossId) return;
                ModelManager.Get<WorldBossModel>().TargetBossId = _vo.Id;
                EventManager.Send(EventEnum.OnWorldBossInfoClick);
            });
        }

        public void SetData(WorldBossInfoVo vo)
        {
            _vo = vo;
            _txtBossName.text = vo.Name;
            _txtBossLevel.text = "Lv." + vo.Level;

            // Starts from the default status, which the checks below overwrite for level and Abyss
            // limits.
            _txtBossStatus.color = _color2;
            _txtBossStatus.text = LanguageManager.GetWord(1001243);

            if (vo.BossType == EnumBossType.Person && RoleControl.SelfData._level < vo.PersonBossConfig.playerlvllimit)
            {
                _txtBossStatus.text = string.Format(LanguageManager.GetWord(1002308), vo.PersonBossConfig.playerlvllimit);
                _txtBossStatus.color = _color1;
            }

            bool allowStart = true;
            if (vo.BossType == EnumBossType.Abyss && vo.IsAbyssEnterConditionFit() == false)
            {
                
                // If the condition fails for neither of these two limits, the text keeps its
                // earlier value and only turns _color1.
                if ( ModelManager.Get<WorldLevelModel>().WorldLevel < _vo.AbyssBossConfig.world_lv_limit)
                {
                    _txtBossStatus.text = string.Format("本服世界等级未到{0}",  _vo.AbyssBossConfig.world_lv_limit);
                }
                else if (RoleControl.SelfData._level < _vo.AbyssBossConfig.playerlvllimit)
                {
                    _txtBossStatus.text = string.Format( LanguageManager.GetWord(1002308), _vo.AbyssBossConfig.playerlvllimit);
                }
                _txtBossStatus.color = _color1;
                allowStart = false;
            }

            // The timer starts only for dead bosses that passed the Abyss check. An under-level
            // Person boss still starts, but its first tick stops it.
            if (_vo.Status == WorldBossStatus.Dead && allowStart != false)
            {
                _timer.Start();
            }
            else
            {
                _timer.Stop();
            }


            // Names the row after the boss id, for example item_42.
            bxm.name = string.Format("item_{0}", vo.Id);
            _imgSelect.SetVisible(ModelManager.Get<WorldBossModel>().TargetBossId == _vo.Id);
        }

        public void Selected(uint bossId)
        {
            // Rows never bound by SetData hold no boss and are skipped.
            if (_vo == null) return;
            _imgSelect.SetVisible(bossId == _vo.Id);
        }

        public void StopTimer()
        {
            _timer.Stop();
        }

        public override void Dispose()
        {
            base.Dispose();
            _timer.Dispose();
            _imgSelect.Dispose();
        }
    }

}
