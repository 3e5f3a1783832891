/*
 * Shows the two fight rounds of the cross-guild manor, together with my rank and points, and
 * offers a button to enter the guild manor scene. Each time the panel is shown it requests both
 * manor info and fight info. When OnInterGuildManorFightInfoUpdate fires, each of the two
 * RoundItems gets its fight list. Each RoundItem owns a recycling GridScroller whose callback
 * binds lazily created FightItems to the fights. A fight with at least two guild names shows a
 * versus layout with win and lose icons. A fight with no names shows only the winner in a separate
 * layout.
 */
using System;
using UnityEngine;
using BRIBETEC.Base.Utils;
using System.Collections.Generic;
using BRIBETEC.UI;
using UnityEngine.UI;

public class InterGuildManorVsPanel : PanelBase
{
    #region 初始化
    private InterGuildManorModel _interGuildManorModel;
    private InterGuildManorMsg _interGuildManorMsg;

    private Text _txtMyRank, _txtMyPoint;
    private ButtonHelper _btnHelp, _btnReward, _btnFight;

    private List<RoundItem> _roundItemList;

    public InterGuildManorVsPanel(GameObject basePanel) : base(basePanel)
    {
    }

    protected override void Init()
    {
        base.Init();
        _interGuildManorModel = ModelManager.Get<InterGuildManorModel>();
        _interGuildManorMsg = ModelManager.Get<InterGuildManorMsg>();

        _txtMyRank = _basePanel.Search<Text>("selfInfo/rank");
        _txtMyPoint = _basePanel.Search<Text>("selfInfo/point");
        _btnHelp = new ButtonHelper(_basePanel.Search("btnHelp"));
        _btnReward = new ButtonHelper(_basePanel.Search("btnReward"));
        _btnFight = new ButtonHelper(_basePanel.Search("btnFight"));

        _btnHelp.SetClickEvent(() =>
        {
            ViewManager.Get<WndPopup>().Show("规则", LanguageManager.GetWord(321001),
                    false, null);
        });
        _btnReward.SetClickEvent(() =>
        {
            UIManager.Instance.ShowWnd<WndInterGuildManorReward>();
        });
        _btnFight.SetClickEvent(() =>
        {
            // Entry is only attempted when scene transfer is allowed; otherwise a tip from entry
            // 1000382 is shown.
            if (SceneControl.CanTransfer())
            {
            var teamModel = ModelManager.Get<TeamModel>();
            // A player in a team is first asked, in an alert, to leave the team. The enter request
            // is sent only from the leave-team callback, so it follows the leave.
            if (teamModel.IsInTeam())
            {
                UIManager.Instance.GetWndIntance<WndAlert>().Show(
                    string.Format(LanguageManager.GetError(820114)),
                    LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041),
                    null, o => teamModel.ReqLeaveTeam(() =>
                    {
                        ModelManager.Get<GuildManorMsg>().ReqEnterGuildManorScene();
                    }));
            }
            else
            {
                ModelManager.Get<GuildManorMsg>().ReqEnterGuildManorScene();
            }

            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000382));
            }
        });

        // Two round views, "round1" and "round2", which are indexes 0 and 1, matching the round
        // argument of RoundItem.SetData.
        _roundItemList = new List<RoundItem>(2);
        for (int i = 0; i < 2; i++)
        {
            _roundItemList.Add(new RoundItem(_basePanel.Search("round" + (i + 1))));
        }
    }

    /// <summary>
    /// Handles the fight-info event: round index 0 gets FirstFightList and index 1 gets
    /// SecondFightList. My rank uses the same unranked text rule as the ranking panel.
    /// </summary>
    private void ListenInterGuildManorFightInfoUpdate(object obj)
    {
        _roundItemList[0].SetData(_interGuildManorModel.FightInfoHelper.FirstFightList, 0);
        _roundItemList[1].SetData(_interGuildManorModel.FightInfoHelper.SecondFightList, 1);
        var myRank = _interGuildManorModel.GuildInfoHelper.MyRank;
        _txtMyRank.text = myRank > 0 ? myRank.ToString() : "未上榜";
        _txtMyPoint.text = _interGuildManorModel.GuildInfoHelper.MyPoint.ToString();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnInterGuildManorFightInfoUpdate, ListenInterGuildManorFightInfoUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        _interGuildManorMsg.ReqInterGuildManorInfo();
        // Manor info supplies the rank and points shown here, and fight info supplies the round
        // lists; the panel redraws only on the fight-info event.
        _interGuildManorMsg.ReqInterGuildManorFightInfo();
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

        _roundItemList.ForeachDispose();
        _btnHelp.Dispose();
        _btnFight.Dispose();
        _btnReward.Dispose();
    }
    #endregion

    #region 轮次item
    /// <summary>
    /// One round's block: a time label plus a recycling list of fights. Its FightItems are keyed by
    /// recycled row Transform and created on first use.
    /// </summary>
    private class RoundItem : IDisposable
    {
        private GameObject _go;
        private readonly Text _txtTime;
        private List<InterGuildManorFightVo> _fightList;

        private readonly GridScroller _gridScroller;
        private readonly Dictionary<Transform, FightItem> _showItemDic;

        public RoundItem(GameObject go)
        {
            _go = go;
            _txtTime = _go.Search<Text>("time");
            _showItemDic = new Dictionary<Transform, FightItem>();
            var goScroll = _go.Search("ScrollView");
            goScroll.RaycastEnabled();
            _gridScroller = goScroll.AddComponent<GridScroller>();
            _gridScroller.MoveType = UIPageViewScrollType.Vertical;
            _gridScroller._itemPrefab = goScroll.SearchIncludeChildren("item");
            _gridScroller._grid = goScroll.Search<RectTransform>("grid");
            _gridScroller.Init(OnScrollChange);
        }

        /// <summary>
        /// Called by the scroller for each visible row; index points into _fightList, which SetData
        /// assigns before updating the count.
        /// </summary>
        private void OnScrollChange(Transform trans, int index)
        {
            FightItem item;
            if (!_showItemDic.ContainsKey(trans))
            {
                item = new FightItem(trans.gameObject);
                _showItemDic.Add(trans, item);
            }

            var _item = _showItemDic[trans];
            _item.SetData(_fightList[index]);
        }
        
        public void SetData(List<InterGuildManorFightVo> list, int round)
        {
            // The list is stored before UpdateItemCount so that scroller callbacks index the new
            // list.
            _fightList = list;
            _gridScroller.UpdateItemCount(list.Count);

            // Round 0 takes its times from the Fight status entry and round 1 from the FinalFight
            // entry.
            var vo = ModelManager.Get<InterGuildManorModel>().ActivityStatusHelper.GetInterGuildManorTimeVo(round == 0 ? InterGuildManorActivityStatus.Fight : InterGuildManorActivityStatus.FinalFight);
            // Builds "HH:MM-HH:MM" from elements 1 and 2 of the first two entries of TimeGroup[0],
            // padding each to two digits. For example, entries [x, 9, 0] and [x, 21, 30] give
            // "09:00-21:30".
            _txtTime.text =
                    string.Format("{0}:{1}-{2}:{3}", vo.TimeGroup[0][0][1].ToString("d2"),
                        vo.TimeGroup[0][0][2].ToString("d2"),
                        vo.TimeGroup[0][1][1].ToString("d2"),
                        vo.TimeGroup[0][1][2].ToString("d2"));
        }

        public void Dispose()
        {
            // Releases every FightItem's icons.
            _showItemDic.Values.ForeachDispose();
            _showItemDic.Clear();
        }
    }
    #endregion

    #region fightItem
    /// <summary>
    /// View wrapper for one fight row, holding two guild name texts and two result icons for the
    /// versus layout, plus a single name text for the winner layout.
    /// </summary>
    private class FightItem : BaseItemView
    {
        private GameObject _vsPanel, _luckyPanel;

        private List<Text> _guildnameList;
        private List<IconHelper> _imgResultList;
        private Text _txtLuckyGuildName;
        private InterGuildManorFightVo _vo;

        public FightItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();
            _vsPanel = _go.Search("vsPanel");
            _luckyPanel = _go.Search("luckyPanel");
            _guildnameList = new List<Text>(2);

            _imgResultList = new List<IconHelper>(2);

            for (int i = 0; i < 2; i++)
            {
                _guildnameList.Add(_vsPanel.Search<Text>("guildName" + (i + 1)));
                _imgResultList.Add(new IconHelper(_vsPanel.Search<Image>("imgResult" + (i + 1))));
            }

            _txtLuckyGuildName = _luckyPanel.Search<Text>("guildName");
        }

        /// <summary>
        /// Guild names are shown as element 2 of GetParsedGuildName's result for both layouts.
        /// </summary>
        public void SetData(InterGuildManorFightVo vo)
        {
            // With two or more names, entry i of GuildNameList fills the name and icon at index i.
            // An icon is the win icon when that name equals WinGuildName and the lose icon
            // otherwise.
            if (vo.GuildNameList.Count >= 2)
            {
                _guildnameList.Foreach((v, index) => v.text = InterGuildManorModel.GetParsedGuildName(vo.GuildNameList[index])[2]);
                _imgResultList.Foreach((v, index) =>
                {
                    v.SetIcon("ui/interguildmanor",
                        vo.GuildNameList[index] == vo.WinGuildName ? "kuafu_0003_shengli" : "kuafu_0004_shibai");
                    // Result icons stay hidden until the fight has a winner, meaning WinGuildName
                    // is not null or empty.
                    v.SetVisible(!string.IsNullOrEmpty(vo.WinGuildName));
                });
            }
            else
            {
                _txtLuckyGuildName.text = InterGuildManorModel.GetParsedGuildName(vo.WinGuildName)[2];
            }

            // The versus layout shows when the fight has any guild names; the winner layout shows
            // when it has none.
            _vsPanel.SetActive(vo.GuildNameList.Count > 0);
            _luckyPanel.SetActive(vo.GuildNameList.Count <= 0);
        }

        public override void Dispose()
        {
            // The icon helpers are the only disposable members, so they are released and the list
            // emptied.
            _imgResultList.ForeachDispose();
            _imgResultList.Clear();
        }
    }
    #endregion
}
