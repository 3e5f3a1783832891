/*
 * Shows the cross-guild manor ranking list: each time the panel is shown it requests manor info,
 * and when OnInterGuildManorInfoUpdate fires it fills in my rank and points and hands the guild
 * list to a recycling GridScroller. The scroller then calls OnScrollChange for each visible row.
 * That callback binds a lazily created RankItem to the guild at that index. While the activity is
 * in Order status a row shows the reservation layout with an order button; in any other status it
 * shows the point layout. Clicking order on another guild is passed on as
 * OnInterGuildManorOrderClick.
 */
using System;
using UnityEngine;
using BRIBETEC.Base.Utils;
using System.Collections.Generic;
using BRIBETEC.UI;
using UnityEngine.UI;

public class InterGuildManorInfoPanel : PanelBase
{
    #region 初始化
    private InterGuildManorModel _interGuildManorModel;
    private InterGuildManorMsg _interGuildManorMsg;

    private Text _txtTitle, _txtTime, _txtMyRank, _txtMyPoint;
    private ButtonHelper _btnHelp, _btnReward;

    /// <summary>
    /// Status snapshot taken on each info update; rows read its Status to choose between the
    /// reservation layout (type 0) and the point layout (type 1).
    /// </summary>
    private InterGuildManorActivityStatusVo _curActivityStatusVo;
    /// <summary>
    /// Rows the scroller indexes into: the live guild list, or the template list when the live list
    /// is empty.
    /// </summary>
    private List<InterGuildVo> _guildList;
    private GridScroller _gridScroller;
    /// <summary>
    /// Maps each row Transform the scroller reuses to the RankItem built for it, so a row's wrapper
    /// is created once and then rebound as it scrolls to other indices.
    /// </summary>
    private Dictionary<Transform, RankItem> _showItemDic;

    public InterGuildManorInfoPanel(GameObject basePanel) : base(basePanel)
    {
    }

    protected override void Init()
    {
        base.Init();

        _interGuildManorModel = ModelManager.Get<InterGuildManorModel>();
        _interGuildManorMsg = ModelManager.Get<InterGuildManorMsg>();

        _txtTitle = _basePanel.Search<Text>("titles/txt4");
        _txtTime = _basePanel.Search<Text>("time");
        _txtMyRank = _basePanel.Search<Text>("selfInfo/rank");
        _txtMyPoint = _basePanel.Search<Text>("selfInfo/point");
        _btnHelp = new ButtonHelper(_basePanel.Search("btnHelp"));
        _btnReward = new ButtonHelper(_basePanel.Search("btnReward"));

        _btnHelp.SetClickEvent(() =>
        {
            // Shows the rule text from language entry 321001 in a popup.
            ViewManager.Get<WndPopup>()
                .Show("规则", LanguageManager.GetWord(321001),
                    false, null);
        });
        _btnReward.SetClickEvent(() =>
        {
            UIManager.Instance.ShowWnd<WndInterGuildManorReward>();
        });

        _showItemDic = new Dictionary<Transform, RankItem>();
        // The scroller clones the "item" child as its row template under "grid" and calls
        // OnScrollChange whenever a row needs data, so no RankItem is built here.
        var go = _basePanel.Search("ScrollView");
        go.RaycastEnabled();
        _gridScroller = go.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = go.SearchIncludeChildren("item");
        _gridScroller._grid = go.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange);
    }

    /// <summary>
    /// Called by the scroller with a recycled row and the data index it now shows; index is used
    /// directly on _guildList, so it must lie below the count last passed to UpdateItemCount.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        RankItem item;
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new RankItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }

        var _item = _showItemDic[trans];
        // Order status maps to type 0 and every other status to type 1; _curActivityStatusVo has
        // to be set by an info update before any row is bound.
        _item.SetData(_guildList[index], _curActivityStatusVo.Status == InterGuildManorActivityStatus.Order ? 0 : 1);
    }
    
    /// <summary>
    /// Handles OnInterGuildManorInfoUpdate; the payload is ignored and everything is read back from
    /// InterGuildManorModel.
    /// </summary>
    private void ListenInterGuildManorInfoUpdate(object obj)
    {
        _curActivityStatusVo = _interGuildManorModel.ActivityStatusHelper.GetInterGuildManorTimeVoNow();

        var myRank = _interGuildManorModel.GuildInfoHelper.MyRank;
        // A rank of 0 or below means my guild is unranked, so a fixed text replaces the number.
        _txtMyRank.text = myRank > 0 ? myRank.ToString() : "未上榜";
        _txtMyPoint.text = _interGuildManorModel.GuildInfoHelper.MyPoint.ToString();
        _txtTime.text = LanguageManager.GetWord(321002);
        _txtTitle.text = _curActivityStatusVo.Status == InterGuildManorActivityStatus.Order ? "预约积分" : "帮派积分";
        
        _guildList = _interGuildManorModel.GuildInfoHelper.GuildList;
        // With no live guilds yet, the template list fills the board so the rows are not empty.
        if (_guildList.Count <= 0)
        {
            _guildList = _interGuildManorModel.GuildInfoHelper.GuildTemplateList;
        }
        // Called last, after _guildList and _curActivityStatusVo are current, so rows bound from
        // this count read the new data.
        _gridScroller.UpdateItemCount(_guildList.Count);
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnInterGuildManorInfoUpdate, ListenInterGuildManorInfoUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The panel only fills itself when OnInterGuildManorInfoUpdate fires, so it requests fresh
        // info on every show.
        _interGuildManorMsg.ReqInterGuildManorInfo();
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
    }

    protected override void OnDispose()
    {
        base.OnDispose();

        // Each RankItem owns an icon and a button helper, which are released here before the map
        // is emptied.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
        _btnHelp.Dispose();
        _btnReward.Dispose();
    }
    #endregion

    #region rankItem
    /// <summary>
    /// View wrapper for one ranking row. It is bound again with SetData each time the scroller
    /// moves the row to another guild; _vo holds the guild last bound so the order click acts on
    /// it.
    /// </summary>
    private class RankItem : BaseItemView
    {
        private GameObject _orderPanel, _rankPanel;

        private List<GameObject> _bgList;
        private IconHelper _imgRank;
        private Text _txtRank;
        private Text _txtGuildName;
        private Text _txtGuildMasterName;
        private Text _txtPower;
        private Text _txtOrderPoint;
        private Text _txtGuildLevel;
        private ButtonHelper _btnOrder;
        private InterGuildVo _vo;
        public RankItem(GameObject go, ScrollRect scrollRect = null) :
            base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();
            _orderPanel = _go.Search("orderPanel");
            _rankPanel = _go.Search("rankPanel");
            
            _bgList = new List<GameObject>();
            // Two alternating backgrounds, "bg1" at index 0 and "bg2" at index 1.
            for (int i = 0; i < 2; i++)
            {
                _bgList.Add(_go.Search("bg" + (i + 1)));
            }
            _imgRank = new IconHelper(_go.Search<Image>("imgRank"), false);

            _txtRank = _go.Search<Text>("rank");
            _txtGuildName = _go.Search<Text>("guildName");
            _txtGuildMasterName = _go.Search<Text>("masterName");
            _txtPower = _go.Search<Text>("power");
            _txtOrderPoint = _orderPanel.Search<Text>("point");
            _txtGuildLevel = _rankPanel.Search<Text>("guildLevel");
            _btnOrder = new ButtonHelper(_orderPanel.Search("btnOrder"));
            
            // Reads the model at click time rather than when bound, so the point and guild checks
            // use current values.
            _btnOrder.SetClickEvent(() =>
            {
                if (_vo != null)
                {
                    var interGuildManorModel = ModelManager.Get<InterGuildManorModel>();
                    var guildModel = ModelManager.Get<GuildModel>();

                    var isMyGuild = guildModel.IsInGuildByGuildId() && interGuildManorModel.GetInterGuildName() == _vo.GuildNameWithServerId;
                    // When my points are below this guild's minimum order point, an error tip is
                    // shown and nothing else happens.
                    var meetOrderPoint = interGuildManorModel.GuildInfoHelper.MyPoint < _vo.MinOrderPoint;
                    if (meetOrderPoint)
                    {
                        QuickTips.ShowErrorMsg(1000004);
                        return;
                    }
                    
                    // A click on my own guild's row sends nothing; any other guild is passed on as
                    // the event payload.
                    if (!isMyGuild)
                    {
                        EventManager.Send(EventEnum.OnInterGuildManorOrderClick, _vo);
                    }
                }
            });
        }

        /// <summary>
        /// type 0 fills the reservation layout and type 1 the point layout; only the matching
        /// sub-panel is left active at the end.
        /// </summary>
        public void SetData(InterGuildVo vo, int type)
        {
            _vo = vo;

            // Even ranks light bg1 and odd ranks light bg2; for example rank 3 gives 3 % 2 = 1, so
            // only index 1 (bg2) is active.
            _bgList.Foreach((v, index) => v.SetActive(vo.Rank % 2 == index));

            // Ranks 1 to 3 use the icons "top1" to "top3" and hide the numeric text; rank 0 and
            // ranks above 3 show text instead.
            var isTop3 = vo.Rank > 0 && vo.Rank <= 3;
            if (isTop3)
            {
                _imgRank.SetIcon("ui/rank", "top" + vo.Rank);
            }
            _imgRank.SetVisible(isTop3);

            // Rank 0 shows language entry 1001653 instead of the digit.
            _txtRank.text = vo.Rank == 0 ? LanguageManager.GetWord(1001653) : vo.Rank.ToString();
            _txtRank.SetActive(!isTop3);
            _txtGuildName.text = vo.GuildName;

            _txtGuildMasterName.text = vo.MasterName;
            _txtGuildMasterName.raycastTarget = true;
            // The handler captures this call's vo, so the menu opens for the master of the guild
            // bound in this call.
            UIUtil.SetClickFunc(_txtGuildMasterName, (go) =>
            {
                RoleListMenuInfo info = new RoleListMenuInfo();
                info.playerId = vo.MasterPlayerId;
                WndRoleListMenu.ShowMenu(DisplayMenuType.None, info, RoleListMenuItem.PrivateChat);
            });
            // A power of 0 or less shows "-".
            _txtPower.text = vo.Power > 0 ? vo.Power.ToString() : "-";
            if (type == 0)
            {
                var interGuildManorModel = ModelManager.Get<InterGuildManorModel>();
                var guildModel = ModelManager.Get<GuildModel>();

                // Both checks compare the model's inter-guild name with a name on the row:
                // isMyGuild against the guild itself, ordered against the guild that ordered it.
                var isMyGuild = guildModel.IsInGuildByGuildId() && interGuildManorModel.GetInterGuildName() == _vo.GuildNameWithServerId;
                var ordered = guildModel.IsInGuildByGuildId() && interGuildManorModel.GetInterGuildName() == _vo.OrderByGuildNameWithServerId;
                var meetOrderPoint = interGuildManorModel.GuildInfoHelper.MyPoint < _vo.MinOrderPoint;
                var isInGuildTop = interGuildManorModel.GuildInfoHelper.MyRank > 0;

                // The button is hidden on my own guild and on a guild my guild has already
                // ordered. It is grayed when my points are below the minimum or my rank is not
                // above 0.
                _btnOrder.SetVisible(!ordered && !isMyGuild);
                _btnOrder.SetGray(meetOrderPoint || !isInGuildTop);

                var orderText = vo.MinOrderPoint.ToString();
                // Once ordered, a fixed text replaces the minimum point number.
                if (ordered)
                {
                    orderText = "已预约";
                }

                _txtOrderPoint.text = orderText;
                _txtOrderPoint.alignment = TextAnchor.MiddleCenter;
                // My own row shows no order point text at all.
                _txtOrderPoint.SetActive(!isMyGuild);
            }
            else
            {
                // The point layout shows vo.Point in the "guildLevel" text.
                _txtGuildLevel.text = vo.Point.ToString();
            }

            _orderPanel.SetActive(type == 0);
            _rankPanel.SetActive(type == 1);
        }

        public override void Dispose()
        {
            // Releases the helpers built in InitView; the ranking panel disposes every RankItem
            // through this.
            _imgRank.Dispose();
            _btnOrder.Dispose();
        }
    }
    #endregion
}
