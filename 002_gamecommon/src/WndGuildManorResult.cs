/*
 * Shows the end-of-battle result for a guild territory battle. Two GuildResultItem columns, for
 * camp 0 and camp 1, each show a win or lose icon, the guild name, the score and a scrolling
 * player ranking read from MobaHelper.GuildList[camp]. A text line shows the player's own score
 * and rank within their own camp. A leave button counts down to a deadline taken from config and
 * leaves the copy when it runs out. When a scene is initialised, the camera returns to third
 * person and the window closes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

/// <summary>
/// 领地战结算
/// </summary>
public class WndGuildManorResult : WndBase
{
    #region 成员变量

    private GuildManorModel _guildManorModel;
    private GuildManorMsg _guildManorMsg;

    private List<PanelBase> _panelList;
    private List<GuildResultItem> _guildInfoItemList;
    private Text _txtMyBattleInfo;
    private ButtonHelper _btnLeave;
    /// <summary>
    /// 战场自动离开时间
    /// </summary>
    private int _autoLeaveTime;
    /// <summary>
    /// This timer drives the leave button's countdown toward _autoLeaveTime.
    /// </summary>
    private Timer _timer;

    #endregion

    #region 方法

    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _guildManorModel = ModelManager.Get<GuildManorModel>();
        _guildManorMsg = ModelManager.Get<GuildManorMsg>();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();

        // The loop index serves both as the object suffix ("camp0", "camp1") and as the camp,
        // which is the index into MobaHelper.GuildList.
        _guildInfoItemList = new List<GuildResultItem>(2);
        for (int i = 0; i < 2; i++)
        {
            _guildInfoItemList.Add(new GuildResultItem(_go.Search("camp" + i), i));
        }

        _txtMyBattleInfo = _go.Search<Text>("myscore");
        _btnLeave = new ButtonHelper(_go.Search("btnLeave"));
        _btnLeave.SetClickEvent(() =>
        {
            ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
            IsVisible = false;
        });
        _timer = new Timer();
        // On each tick the time left is the deadline minus the server time. For example, a
        // deadline of 1000 at server time 990 labels the button "离开战场(10s)". Once the time left
        // reaches 0 or below, the window leaves the copy and hides, the same as clicking the
        // button.
        _timer.Set(1f, i =>
        {
            var leftTime = _autoLeaveTime - Util.GetServerTime();
            if (leftTime > 0)
            {
                _btnLeave.SetName(string.Format("离开战场({0}s)", leftTime));
                return;
            }
            ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
            IsVisible = false;
        });
    }

    /// <summary>
    /// The third-person camera is set before the window closes on the next scene init.
    /// </summary>
    private void ListenSceneChanged(object obj)
    {
        Main.Instance.MainCamCtrl.SetThirdPersonCamera();
        IsVisible = false;
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.onSceneInited, ListenSceneChanged);
    }

    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel =>
        {
            panel.OnViewShow();
        });
        // Each column refreshes from MobaHelper whenever the window is shown.
        _guildInfoItemList.Foreach(v =>
        {
            v.UpdateGuildInfo();
        });

        var mobaHelper = _guildManorModel.MobaHelper;
        // Looks up the player in their own camp's list. The shown rank is the list position plus
        // 1, so index 0 shows as rank 1. If the player is not found, the text keeps its previous
        // value.
        var myScoreVo = mobaHelper.GuildList[mobaHelper.MyCamp].PlayerList.FirstOrDefault(v => v.Id == RoleControl.SelfPlayerID);
        if (myScoreVo != null)
        {
            _txtMyBattleInfo.text = string.Format(LanguageManager.GetWord(1001067),
                                                  myScoreVo.Score,
                                                  mobaHelper.GuildList[mobaHelper.MyCamp].PlayerList.IndexOf(myScoreVo) + 1);
        }

        // The deadline is reset on every show: current server time plus the config constant
        // 202019, truncated to int.
        _autoLeaveTime = Util.GetServerTime() + (int)ConfigManager.GetConfig<ConfigConstconfig>(202019).ConstValue;
        _timer.Start(true);
    }
    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel =>
        {
            panel.OnViewHide();
        });
        _timer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        _guildInfoItemList.ForeachDispose();
        _guildInfoItemList.Clear();
        _btnLeave.Dispose();
        _timer.Dispose();
    }

    #endregion

    /// <summary>
    /// One camp's column. It reads its data from the model each time it refreshes rather than
    /// storing player data.
    /// </summary>
    private class GuildResultItem : Disposable
    {
        private readonly GameObject _basePanel;
        private int _camp;
        private readonly Text _txtGuildName;
        private readonly Text _txtScore;
        private IconHelper _imgResult;
        private readonly GridScroller _gridScroller;
        private readonly Dictionary<Transform, RankItem> _showItemDic;
        private readonly GuildManorModel _guildManorModel;

        public GuildResultItem(GameObject basePanel, int camp)
        {
            _basePanel = basePanel;
            _camp = camp;

            var bottom = _basePanel.Search("bottom");
            _txtGuildName = bottom.Search<Text>("guildName");
            _txtScore = bottom.Search<Text>("score");
            _imgResult = new IconHelper(_basePanel.Search<Image>("result"), true);
            _showItemDic = new Dictionary<Transform, RankItem>();

            var scrollView = _basePanel.SearchIncludeChildren("ScrollView");
            // The GridScroller is added at runtime and set up with a vertical scroll, the "item"
            // template and the "grid" container. It calls OnScrollChange to fill each row.
            _gridScroller = scrollView.AddComponent<GridScroller>();
            _gridScroller.MoveType = UIPageViewScrollType.Vertical;
            _gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
            _gridScroller._grid = scrollView.Search<RectTransform>("grid");
            _gridScroller.Init(OnScrollChange);

            _guildManorModel = ModelManager.Get<GuildManorModel>();
        }

        /// <summary>
        /// The scroller reuses row transforms, so one RankItem is created per transform on first
        /// use and kept in _showItemDic. Each call binds that view to the player at the given
        /// index, with rank index + 1.
        /// </summary>
        private void OnScrollChange(Transform trans, int index)
        {
            if (!_showItemDic.ContainsKey(trans))
            {
                var baseItem = new RankItem(trans.gameObject);
                _showItemDic.Add(trans, baseItem);
            }

            var list = _guildManorModel.MobaHelper.GuildList[_camp].PlayerList;
            var vo = list[index];
            var item = _showItemDic[trans];
            item.SetData(vo, index + 1);
        }

        /// <summary>
        /// 更新部落结算信息
        /// </summary>
        public void UpdateGuildInfo()
        {
            // IsWin is read from the player's side. After a win, the player's own camp shows
            // ldcg_01 and the other camp ldcg_02; after a loss, the two are swapped.
            if (_guildManorModel.MobaHelper.IsWin)
            {
                _imgResult.SetIcon("ui/guildmanor", _camp == _guildManorModel.MobaHelper.MyCamp ? "ldcg_01" : "ldcg_02");
            }
            else
            {
                _imgResult.SetIcon("ui/guildmanor", _camp != _guildManorModel.MobaHelper.MyCamp ? "ldcg_01" : "ldcg_02");
            }
            _txtGuildName.text = _guildManorModel.MobaHelper.GuildList[_camp].GuildName;
            _txtScore.text = _guildManorModel.MobaHelper.GuildList[_camp].Score.ToString();
            UpdateRankList();
        }

        /// <summary>
        /// 更新部落排行信息
        /// </summary>
        private void UpdateRankList()
        {
            // Sets the row count to the camp's player count; the rows are then filled through
            // OnScrollChange.
            _gridScroller.UpdateItemCount(_guildManorModel.MobaHelper.GuildList[_camp].PlayerList.Count);
        }

        /// <summary>
        /// Disposes every cached row view and the icon helper owned by this column.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            _showItemDic.Values.ForeachDispose();
            _showItemDic.Clear();
            _imgResult.Dispose();
        }
    }

    private class RankItem : BaseItemView
    {
        private GameObject _imgBg;
        private Text _txtName;
        private Text _txtPoint;

        public RankItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected sealed override void InitView()
        {
            base.InitView();
            _imgBg = gameObject.Search("Bg");
            _txtName = gameObject.Search<Text>("name");
            _txtPoint = gameObject.Search<Text>("score");
        }
        
        public void SetData(GuildManorPlayerVo vo, int rank)
        {
            // The background is shown only on odd ranks (1, 3, 5 and so on), so rows alternate.
            _imgBg.SetActive(rank%2==1);
            _txtName.text = string.Format("{0}.{1}", rank, vo.Name);
            _txtPoint.text = vo.Score.ToString();
        }

        public override void Dispose()
        {
        }
    }
}
