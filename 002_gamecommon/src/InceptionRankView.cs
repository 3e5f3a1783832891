/*
 * Shows the Inception ranking page. The left side holds a description from config and a horizontal
 * strip of reward templates. The right side switches between a vertical player ranking and a
 * vertical reward table. OnVisible resets to the ranking tab, draws everything and asks
 * InceptionControl for ranks; when OnInceptionRankUpdate fires while the view is active, the whole
 * view is redrawn from InceptionModel. Each GridScroller calls back with a recycled cell transform
 * and a data index, and the view wraps each transform once and refills it from the matching list.
 * UpdateRankList must run before UpdateRewardList, because the reward tab's self row reads the
 * _myRankItemData it sets.
 */
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using UnityEngine.UI;
using UnityEngine;
using System.Linq;
using game_common.net_msg;

public class InceptionRankView : BaseSubView
{
    InceptionModel _inceptionModel;
    InceptionControl _inceptionControl;
    Text _textRankTitle;
    Button _btnChange;
    Text _textBtnChange;
    /// <summary>
    /// Right-side tab: 0 shows the ranking list and any other value shows the reward list;
    /// OnClickChange flips it between 0 and 1.
    /// </summary>
    int _curRankTab;
    Text _textDesc;
    RectTransform _gridRt;
    GameObject tempGo;
    GameObject _scrowRectGo;
    GridScroller _gridScroller;
    /// <summary>
    /// Template ids for the left reward strip, read by the scroller's data index.
    /// </summary>
    List<int> _listData = new List<int>();
    /// <summary>
    /// Cell wrappers keyed by the hash code of the recycled transform, so a transform reused by the
    /// scroller keeps the same wrapper instead of getting a new one.
    /// </summary>
    Dictionary<int, TemplateItemCell> _dicItem = new Dictionary<int, TemplateItemCell>
    ();

    GameObject _goRankList;
    GameObject tempGoRank;
    GameObject _scrowRectGoRank;
    GridScroller _gridScrollerRank;
    InceptionRankItemEx _selfRankItem;
    /// <summary>
    /// Self row data last shown in the ranking tab; the reward tab reads its rank to pick the
    /// player's own reward row, and stays unset until UpdateRankList has run.
    /// </summary>
    InceptionRankData _myRankItemData;
    List<InceptionRankData> _listRank = new List<InceptionRankData>();
    Dictionary<int, InceptionRankItemEx> _dicItemRank = new Dictionary<int, InceptionRankItemEx>();
    List<Text> _rankTitleList = new List<Text>();
    /// <summary>
    /// One reusable placeholder for a player with no ranking entry; all its fields are rewritten on
    /// every UpdateRankList.
    /// </summary>
    InceptionRankData _myRankDefaultData = new InceptionRankData();

    GameObject _goRewardList;
    GameObject tempGoReward;
    GameObject _scrowRectGoReward;
    GridScroller _gridScrollerReward;
    List<ConfigInceptionreward> _listReward = new List<ConfigInceptionreward>();
    InceptionRewardItemEx _selfRewardItem;
    Dictionary<int, InceptionRewardItemEx> _dicItemReward = new Dictionary<int, InceptionRewardItemEx>();
    /// <summary>
    /// Placeholder reward row for an unranked player; its rank list, an empty reward list and type
    /// 0 are reassigned each time the reward tab is drawn.
    /// </summary>
    ConfigInceptionreward _myDefaultReward = new ConfigInceptionreward();

    public InceptionRankView(GameObject go) : base(go)
    {
        _inceptionModel = ModelManager.Get<InceptionModel>();
        _inceptionControl = ControlManager.Get<InceptionControl>();
        // Registered in the constructor, so updates arrive even while hidden;
        // OnSeasonRankListUpdate drops them unless the view is active.
        EventManager.Regist(EventEnum.OnInceptionRankUpdate, OnSeasonRankListUpdate);
    }

    protected override void InitView()
    {
        base.InitView();

        _textRankTitle = GetComponent<Text>("GoRight/textRankTitle");
        _textBtnChange = GetComponent<Text>("GoRight/btnChange/Text");
        _btnChange = GetComponent<Button>("GoRight/btnChange");
        _btnChange.onClick.AddListener(OnClickChange);

        _textDesc = GetComponent<Text>("GoLeft/scrollDesc/grid/textDesc");
        _gridRt = GetGameObject("GoLeft/scrollDesc/grid").GetComponent<RectTransform>();
        tempGo = GetGameObject("GoLeft/scrowView/template");
        _scrowRectGo = GetGameObject("GoLeft/scrowView");
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Horizontal;
        _gridScroller._itemPrefab = tempGo;
        _gridScroller._grid = GetGameObject("GoLeft/scrowView/grid").GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange);

        _goRankList = GetGameObject("GoRight/GoRankList");
        _selfRankItem = new InceptionRankItemEx(GetGameObject("GoRight/GoRankList/selfInfo"));
        tempGoRank = GetGameObject("GoRight/GoRankList/rankScroll/item");
        _scrowRectGoRank = GetGameObject("GoRight/GoRankList/rankScroll");
        _gridScrollerRank = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGoRank);
        _gridScrollerRank.MoveType = UIPageViewScrollType.Vertical;
        _gridScrollerRank._itemPrefab = tempGoRank;
        _gridScrollerRank._grid = GetGameObject("GoRight/GoRankList/rankScroll/grid").GetComponent<RectTransform>();
        _gridScrollerRank.Init(OnScrollChangeRank);
        // Collects the four column title texts found under the paths txt0 to txt3.
        for (int i = 0; i < 4; i++)
        {
            _rankTitleList.Add(GetComponent<Text>(string.Concat("GoRight/GoRankList/titles/txt", i)));
        }

        _goRewardList = GetGameObject("GoRight/GoRewardList");
        _selfRewardItem = new InceptionRewardItemEx(GetGameObject("GoRight/GoRewardList/selfInfo"));
        tempGoReward = GetGameObject("GoRight/GoRewardList/rankScroll/item");
        _scrowRectGoReward = GetGameObject("GoRight/GoRewardList/rankScroll");
        _gridScrollerReward = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGoReward);
        _gridScrollerReward.MoveType = UIPageViewScrollType.Vertical;
        _gridScrollerReward._itemPrefab = tempGoReward;
        _gridScrollerReward._grid = GetGameObject("GoRight/GoRewardList/rankScroll/grid").GetComponent<RectTransform>();
        _gridScrollerReward.Init(OnScrollChangeReward);
    }

    void OnClickChange()
    {
        if (_curRankTab == 0)
        {
            _curRankTab = 1;
        }
        else
        {
            _curRankTab = 0;
        }
        UpdateRightView();
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        // Every opening starts on the ranking tab, which also makes sure _myRankItemData is filled
        // before the reward tab can be chosen.
        _curRankTab = 0;
        UpdateView();
        // 请求排名
        _inceptionControl.RequestInceptionRank();
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
    }

    public override void OnDispose()
    {
        base.OnDispose();
        _dicItem.Clear();
    }

    /// <summary>
    /// Fills a left-strip cell; only its template id is set, from _listData at the scroller's
    /// index.
    /// </summary>
    void OnScrollChange(Transform trans, int index)
    {
        int id = trans.GetHashCode();
        if (!_dicItem.ContainsKey(id))
        {
            TemplateItemCell item = new TemplateItemCell();
            item.go = trans.gameObject;
            _dicItem.Add(id, item);
        }
        int tempData = _listData[index];
        TemplateItemCell _scrowItem = _dicItem[id];
        _scrowItem.templateId = tempData;
    }

    /// <summary>
    /// Fills a ranking row from _listRank and passes the index to UpdateBg for the row background.
    /// </summary>
    void OnScrollChangeRank(Transform trans, int index)
    {
        int id = trans.GetHashCode();
        if (!_dicItemRank.ContainsKey(id))
        {
            InceptionRankItemEx item = new InceptionRankItemEx(trans.gameObject);
            _dicItemRank.Add(id, item);
        }
        var tempData = _listRank[index];
        var _scrowItem = _dicItemRank[id];
        _scrowItem.SetData(tempData);
        _scrowItem.UpdateBg(index);
    }

    void OnScrollChangeReward(Transform trans, int index)
    {
        int id = trans.GetHashCode();
        if (!_dicItemReward.ContainsKey(id))
        {
            InceptionRewardItemEx item = new InceptionRewardItemEx(trans.gameObject);
            _dicItemReward.Add(id, item);
        }
        var tempData = _listReward[index];
        var _scrowItem = _dicItemReward[id];
        _scrowItem.SetData(tempData);
        _scrowItem.UpdateBg(index);
    }

    void OnSeasonRankListUpdate(object obj)
    {
        // Updates received while the view is hidden are ignored, since OnVisible redraws
        // everything anyway.
        if (!isActive)
        {
            return;
        }
        UpdateView();
    }

    public void UpdateView()
    {
        _textDesc.text = ConfigManager.GetConfig<ConfigDailyactivites>(21).Desc;
        // Sizes the description's scroll content to the text height plus 20 units of padding so
        // all of the text can be scrolled.
        UIUtil.SetHeight(_gridRt, _textDesc.rectTransform.rect.height + 20);
        UpdateRewardShow();
        UpdateRightView();
    }

    void UpdateRewardShow()
    {
        // Each entry from GetMaxFloorRewards is a list whose first element is taken as the
        // template id; any further elements are not used here.
        _listData = _inceptionModel.GetMaxFloorRewards().Select(v => v[0]).ToList();
        _gridScroller.UpdateItemCount(_listData.Count, false);
    }

    /// <summary>
    /// Shows one right-side list and hides the other, sets the title and toggle-button labels for
    /// the current tab and refills only the list that is visible.
    /// </summary>
    public void UpdateRightView()
    {
        if (_curRankTab == 0)
        {
            _goRankList.SetActive(true);
            _goRewardList.SetActive(false);
            _textRankTitle.text =
            "最近排行";
            _textBtnChange.text =
            "查看奖励";
            UpdateRankList();
        }
        else
        {
            _goRankList.SetActive(false);
            _goRewardList.SetActive(true);
            _textRankTitle.text =
            "奖励预览";
            _textBtnChange.text =
            "查看排行";
            UpdateRewardList();
        }
    }

    /// <summary>
    /// Refills the ranking scroller and resolves the player's own row in order: the model's
    /// own-rank entry, else an entry in the list whose name equals the player's name, else the
    /// rank-0 placeholder.
    /// </summary>
    void UpdateRankList()
    {
        _listRank = _inceptionModel.GetRankDats();
        _gridScrollerRank.UpdateItemCount(_listRank.Count, false);

        _myRankDefaultData.rank = 0;
        _myRankDefaultData.name = RoleControl.SelfData._name;
        _myRankDefaultData.guild_name = RoleControl.SelfData.guildName;
        _myRankDefaultData.floor = 0;
        _myRankDefaultData.utime = 0;

        _myRankItemData = _inceptionModel.GetMyRankData();
        if (_myRankItemData == null)
        {
            _myRankItemData = _myRankDefaultData;
            // 服务器未返回我的排名信息
            // 看是否有我自己的记录
            for (int i = 0; i < _listRank.Count; i++)
            {
                var item = _listRank[i];
                if (item.name.Equals(RoleControl.SelfData._name))
                {
                    _myRankItemData = item;
                    break;
                }
            }
        }
        // Whichever source was chosen, name and guild are overwritten with the local role's
        // values, writing into that object itself, which may come from the model or from
        // _listRank.
        _myRankItemData.name = _myRankDefaultData.name;
        _myRankItemData.guild_name = _myRankDefaultData.guild_name;
        _selfRankItem.SetData(_myRankItemData);
    }

    void UpdateRewardList()
    {
        _listReward.Clear();
        // The reward table is chosen by the flag from IsCrossActivity.
        _listReward = _inceptionModel.GetRewardList(_inceptionModel.IsCrossActivity());
        _gridScrollerReward.UpdateItemCount(_listReward.Count, false);
        // The self reward row is refreshed only once the ranking tab has set _myRankItemData;
        // otherwise it keeps its previous content.
        if (_myRankItemData != null)
        {
            uint myRank = _myRankItemData.rank;
            _myDefaultReward.Ranklist = new List<int>() { 10086, 10086 };
            _myDefaultReward.RewardList = new List<List<int>>();
            _myDefaultReward.Type = 0;
            var data = _myDefaultReward;
            // Rank 0 keeps the placeholder row; any other rank is looked up directly, so rank 3
            // passes 3 to GetRewardDataByRank.
            if (myRank != 0)
            {
                data = _inceptionModel.GetRewardDataByRank((int)myRank);
            }
            _selfRewardItem.SetData(data);
        }
    }

    /// <summary>
    /// Returns false in every case, so this view never asks for a red point.
    /// </summary>
    public bool NeedShowRedPoint()
    {
        return false;
    }
}
