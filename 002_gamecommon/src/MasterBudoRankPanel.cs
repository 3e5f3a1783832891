/*
 * Shows a ranking table for one rank type at a time, guild or personal, plus a fixed row with the
 * player's own entry. UpdateParams stores the type, rewrites the four column titles and requests
 * that type's ranking from the server. When the rank update event arrives, the scroller is resized
 * to RankList[_panelType].Count and the self row is rebound to SelfRankInfo[_panelType]. The
 * GridScroller reuses row transforms, each of which gets one cached RankItem that OnScrollChange
 * fills with the entry at the given index. Guild types show server and guild names when
 * RoleControl.InCrossServer is set, and guild and leader names otherwise.
 */
using System;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

public class MasterBudoRankPanel : PanelBase
{
    /// <summary>
    /// One ranking row; the same class draws both list rows and the self row, which has no
    /// alternating backgrounds.
    /// </summary>
    private class RankItem : BaseItemView, IDisposable
    {
        /// <summary>
        /// Text colour indices for ranks 1 to 3, read as ColorMap[Rank - 1]; e.g. rank 2 gives
        /// ColorUtil.ArtistColor[3].
        /// </summary>
        private static readonly int[] ColorMap = new int[] { 7, 3, 2 };

        /// <summary>
        /// Fixed in the constructor before InitView runs, because InitView reads it to decide
        /// whether to look up backgrounds.
        /// </summary>
        private readonly bool _isSelfItem;

        private List<IconHelper> _bgList;
        private IconHelper _imgRank;
        private Text _txtRank;
        private Text _txtGuildOrName;
        private Text _txtGuildLeaderOrCareer;
        private Text _txtWintimes;

        public RankItem(GameObject go, bool isSelf = false, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            _isSelfItem = isSelf;
            InitView();
        }

        protected sealed override void InitView()
        {
            base.InitView();
            if (!_isSelfItem)
            {
                // List rows have two background images, named bg1 and bg2.
                _bgList = new List<IconHelper>(2);
                for (var i = 0; i < 2; i++)
                {
                    _bgList.Add(new IconHelper(bxm.Search<Image>("bg" + (i + 1)), true));
                }
            }
            _imgRank = new IconHelper(bxm.Search<Image>("imgRank"), true);
            _txtRank = bxm.Search<Text>("rank");
            _txtGuildOrName = bxm.Search<Text>("name");
            _txtGuildLeaderOrCareer = bxm.Search<Text>("guild");
            _txtWintimes = bxm.Search<Text>("winTimes");
        }


        public void SetData(MasterBudoRankVo vo, int type)
        {
            // The background list is left alone for an entry marked as the player's own.
            if (!vo.IsSelf)
            {
                // Rank % 2 gives 0 for even and 1 for odd ranks, so the two backgrounds alternate
                // row by row; e.g. rank 7 passes 1.
                _bgList.Visibled(vo.Rank % 2);
            }
            // Only ranks 1 to 3 count as top and show an icon such as "top2"; other ranks show the
            // number, and a rank of 0 or below shows word 1001479 instead.
            var isTop = (vo.Rank > 0 && vo.Rank <= 3);
            _imgRank.SetVisible(isTop);
            if (isTop)
            {
                _imgRank.SetIcon("ui/rank", "top" + vo.Rank);
            }
            _txtRank.text = vo.Rank > 0 ? vo.Rank.ToString() : LanguageManager.GetWord(1001479);
            _txtRank.SetActive(!isTop);
            // ColorMap is indexed only when isTop holds, so Rank - 1 stays within 0 to 2; all
            // other rows use ArtistColor[6].
            _txtGuildOrName.color = isTop ? ColorUtil.ArtistColor[ColorMap[vo.Rank - 1]] :ColorUtil.ArtistColor[6];
            _txtGuildLeaderOrCareer.color = isTop ? ColorUtil.ArtistColor[ColorMap[vo.Rank - 1]] : ColorUtil.ArtistColor[6];
            _txtWintimes.color = isTop ? ColorUtil.ArtistColor[ColorMap[vo.Rank - 1]] : ColorUtil.ArtistColor[6];

            // The same three text fields change meaning with the type: guild types show guild
            // wins, and personal types show the player's own wins, name and career.
            if (ModelManager.Get<MasterBudoModel>().RankHelper.IsGuildRankType(type))
            {
                if (RoleControl.InCrossServer)
                {
                    _txtWintimes.text = vo.GuildWindTImes.ToString();
                    _txtGuildOrName.text = vo.ServerName;
                    _txtGuildLeaderOrCareer.text = vo.GuildName;
                }
                else
                {
                    _txtWintimes.text = vo.GuildWindTImes.ToString();
                    _txtGuildOrName.text = vo.GuildName;
                    _txtGuildLeaderOrCareer.text = vo.GuildLeaderName;
                }
            }
            else
            {
                _txtWintimes.text = vo.PersonalWinTimes.ToString();
                _txtGuildOrName.text = vo.Name;
                _txtGuildLeaderOrCareer.text = vo.CareerName;
            }
        }

        public override void Dispose()
        {
            if (_bgList != null)
            {
                _bgList.ForeachDispose();
                _bgList.Clear();
            }
            _imgRank.Dispose();
        }
    }

    /// <summary>
    /// Column titles for guild ranking outside cross-server play, resolved through LanguageManager
    /// when the class is first initialised.
    /// </summary>
    private static readonly List<string> GuildTitleList = new List<string>()
    {
        LanguageManager.GetWord(1000302),
        LanguageManager.GetWord(1000399),
        LanguageManager.GetWord(1001038),
        LanguageManager.GetWord(1001477)
    };

    /// <summary>
    /// Titles for cross-server guild ranking, held as literal text rather than word ids.
    /// </summary>
    private static readonly List<string> InterGuildTitleList = new List<string>()
    {
        "排名",
        "服务器名",
        "帮派名",
        "总胜场"
    };

    private static readonly List<string> PersonalTitleList = new List<string>()
    {
        LanguageManager.GetWord(1000302),
        LanguageManager.GetWord(1001478),
        LanguageManager.GetWord(1001024),
        LanguageManager.GetWord(1001477)
    };

    private MasterBudoModel _masterBudoModel;
    private MasterBudoMsg _masterBudoMsg;
    private GridScroller _gridScroller;
    private Dictionary<Transform, RankItem> _showItemDic;
    /// <summary>
    /// Starts as the guild type; UpdateParams replaces it, and every later lookup in RankList and
    /// SelfRankInfo uses it as the key.
    /// </summary>
    private int _panelType = MasterBudoModel.GuildRankType;

    //选手自己的信息
    private RankItem _selfRankItem;

    /// <summary>
    /// The four header texts, txt0 to txt3 under "titles"; UpdateTitle fills them by index from a
    /// four-entry list.
    /// </summary>
    private List<Text> _titleList;


    public MasterBudoRankPanel(GameObject basePanel) : base(basePanel)
    {
    }

    protected override void Init()
    {
        base.Init();
        _masterBudoModel = ModelManager.Get<MasterBudoModel>();
        _masterBudoMsg = ModelManager.Get<MasterBudoMsg>();
        _titleList = new List<Text>(4);
        for (var i = 0; i < 4; i++)
        {
            _titleList.Add(_basePanel.Search<Text>("titles", "txt" + i));
        }
        _showItemDic = new Dictionary<Transform, RankItem>();
        var scroll = _basePanel.Search("ScrollView");
        _gridScroller = scroll.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scroll.SearchIncludeChildren("item");
        _gridScroller._grid = scroll.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange);
        // Built with isSelf true, so it looks up no background images.
        _selfRankItem = new RankItem(_basePanel.Search("selfInfo"), true);
    }

    /// <summary>
    /// A new RankItem is made only the first time a transform is seen, then filled with
    /// RankList[_panelType][index].
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            var item = new RankItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        var vo = _masterBudoModel.RankHelper.RankList[_panelType][index];
        var helper = _showItemDic[trans];
        helper.SetData(vo, _panelType);
    }

    private void UpdateTitle()
    {
        // Chooses the title list with the same guild and cross-server tests SetData uses, so
        // headers match what the rows show.
        var list = _masterBudoModel.RankHelper.IsGuildRankType(_panelType) ? (RoleControl.InCrossServer ? InterGuildTitleList : GuildTitleList) : PersonalTitleList;
        for (var i = 0; i < _titleList.Count; i++)
        {
            _titleList[i].text = list[i];
        }
    }

    private void UpdateGuildRank()
    {
        _gridScroller.UpdateItemCount(_masterBudoModel.RankHelper.RankList[_panelType].Count);
    }

    private void UpdatePersonalRank()
    {
        _gridScroller.UpdateItemCount(_masterBudoModel.RankHelper.RankList[_panelType].Count);
    }

    /// <summary>
    /// Both branches resize the scroller to the current type's list count; the self row is
    /// refreshed on every update.
    /// </summary>
    private void ListenMasterBudoRankUpdate(object obj)
    {
        if (_masterBudoModel.RankHelper.IsGuildRankType(_panelType))
            UpdateGuildRank();
        else
        {
            UpdatePersonalRank();
        }
        _selfRankItem.SetData(_masterBudoModel.RankHelper.SelfRankInfo[_panelType], _panelType);
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnMasterBudoRankUpdate, ListenMasterBudoRankUpdate);
    }

    /// <summary>
    /// Titles change at once, but the list itself is resized only when the rank update event
    /// arrives.
    /// </summary>
    public void UpdateParams(int panelType)
    {
        _panelType = panelType;
        UpdateTitle();
        _masterBudoMsg.ReqMasterBudoRankInfo(panelType);
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        // The self row is disposed separately because it is not held in _showItemDic.
        _selfRankItem.Dispose();
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }
}
