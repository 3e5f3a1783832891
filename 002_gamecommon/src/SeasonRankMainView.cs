/*
 * Drives the season ranking panel. The left side shows the activity name, description and days
 * left, plus a horizontal strip of reward template ids. The right side switches between the top-50
 * player list with the player's own row and the reward tiers with the player's own tier. Show
 * stores the activity and asks the model to request the list from the server. When the reply
 * arrives, the model raises SeasonRankListUpdate and the panel redraws if active. Each
 * GridScroller reuses row objects, and its callback binds the data at an index to a view wrapper
 * cached per row object. UpdateView does nothing until Show has set _curActData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SeasonRankMainView : BaseSubView
{
	private SeasonRankModel model;
	private ConfigSeasonrank _curActData;
	private Text _textActName;
	private Text _textDays;
	private Text _textRankTitle;
	private Button _btnChange;
	private Text _textBtnChange;
	private Text _textDesc;
	private RectTransform _gridRt;
	//排行奖励展示
	private GameObject tempGo;
	private GameObject _scrowRectGo;
	private GridScroller _gridScroller;

	//排行榜
	private GameObject _goRankList;

	private GameObject tempGoRank;
	private GameObject _scrowRectGoRank;
	private GridScroller _gridScrollerRank;
	private SeasonRankItem _selfRankItem;

	//奖励
	private GameObject _goRewardList;

	private GameObject tempGoReward;
	private GameObject _scrowRectGoReward;
	private GridScroller _gridScrollerReward;
	private SeasonRewardItem _selfRewardItem;

	//业务变量
	private int _curRankTab = 1; //0：排行  1：奖励

	private List<int> _listData = new List<int>();
	/// <summary>
	/// The row caches are keyed by the row Transform's hash code, so each row object the scroller
	/// reuses gets one wrapper, created the first time it is seen.
	/// </summary>
	private Dictionary<int, TemplateItemCell> _dicItem = new Dictionary<int, TemplateItemCell>();
	private List<SeasonRankData> _listRank = new List<SeasonRankData>();
	private Dictionary<int, SeasonRankItem> _dicItemRank = new Dictionary<int, SeasonRankItem>();
	private List<Text> _rankTitleList = new List<Text>();
	private List<ConfigSeasonrankresult> _listReward = new List<ConfigSeasonrankresult>();
	private Dictionary<int, SeasonRewardItem> _dicItemReward = new Dictionary<int, SeasonRewardItem>();
	public SeasonRankMainView(GameObject go) : base(go)
	{
		model = ModelManager.Get<SeasonRankModel>();
		// Registered in the constructor for the view's lifetime; the handler itself skips redraws
		// while hidden.
		EventManager.Regist(EventEnum.SeasonRankListUpdate, OnSeasonRankListUpdate);
	}

	protected override void InitView()
	{
		base.InitView();
		this._textActName = GetComponent<Text>("GoLeft/textActName");
		this._textDays = GetComponent<Text>("GoLeft/textDays");
		this._textDays.horizontalOverflow = HorizontalWrapMode.Overflow;
		this._textRankTitle = GetComponent<Text>("GoRight/textRankTitle");

		_textBtnChange = GetComponent<Text>("GoRight/btnChange/Text");
		_btnChange = GetComponent<Button>("GoRight/btnChange");
		_btnChange.onClick.AddListener(OnClickChange);

		this._textDesc = GetComponent<Text>("GoLeft/scrollDesc/grid/textDesc");
		this._gridRt = GetGameObject("GoLeft/scrollDesc/grid").GetComponent<RectTransform>();

		//配置文件中的奖励列表区
		tempGo = GetGameObject("GoLeft/scrowView/template");
		_scrowRectGo = GetGameObject("GoLeft/scrowView");
		_gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGo);
		_gridScroller.MoveType = UIPageViewScrollType.Horizontal;
		_gridScroller._itemPrefab = tempGo;
		_gridScroller._grid = GetGameObject("GoLeft/scrowView/grid").GetComponent<RectTransform>();
		// The scroller calls OnScrollChange with a row transform and a data index for each row it
		// shows; UpdateItemCount sets how many indexes exist.
		_gridScroller.Init(OnScrollChange);	

		//排行榜
		_goRankList = GetGameObject("GoRight/GoRankList");
		_selfRankItem = new SeasonRankItem(GetGameObject("GoRight/GoRankList/selfInfo"));
		tempGoRank = GetGameObject("GoRight/GoRankList/rankScroll/item");
		_scrowRectGoRank = GetGameObject("GoRight/GoRankList/rankScroll");
		_gridScrollerRank = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGoRank);
		_gridScrollerRank.MoveType = UIPageViewScrollType.Vertical;
		_gridScrollerRank._itemPrefab = tempGoRank;
		_gridScrollerRank._grid = GetGameObject("GoRight/GoRankList/rankScroll/grid").GetComponent<RectTransform>();
		_gridScrollerRank.Init(OnScrollChangeRank);

		// Four column titles are looked up here, so UpdateView needs at least four RankTitle
		// entries.
		for (int i = 0; i < 4; i++)
		{
			_rankTitleList.Add(GetComponent<Text>("GoRight/GoRankList/titles/txt" + i));
		}

		//奖励
		_goRewardList = GetGameObject("GoRight/GoRewardList");
		_selfRewardItem = new SeasonRewardItem(GetGameObject("GoRight/GoRewardList/selfInfo"));
		tempGoReward = GetGameObject("GoRight/GoRewardList/rankScroll/item");
		_scrowRectGoReward = GetGameObject("GoRight/GoRewardList/rankScroll");
		_gridScrollerReward = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGoReward);
		_gridScrollerReward.MoveType = UIPageViewScrollType.Vertical;
		_gridScrollerReward._itemPrefab = tempGoReward;
		_gridScrollerReward._grid = GetGameObject("GoRight/GoRewardList/rankScroll/grid").GetComponent<RectTransform>();
		_gridScrollerReward.Init(OnScrollChangeReward);
	}

	/// <summary>
	/// Flips between tab 0 and tab 1 and redraws only the right side; the left side and the data
	/// request stay as they are.
	/// </summary>
	private void OnClickChange()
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
		UpdateView();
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
	/// Creates a TemplateItemCell the first time a row object appears, then points it at the
	/// template id for this index. Later calls only change its templateId.
	/// </summary>
	void OnScrollChange(Transform trans, int index)
	{
		int hashCode = trans.GetHashCode();
		if (!_dicItem.ContainsKey(hashCode))
		{
			TemplateItemCell cell = new TemplateItemCell();
			cell.go = trans.gameObject;
			_dicItem.Add(hashCode, cell);
		}

		int templateId = _listData[index];
		TemplateItemCell itemCell = _dicItem[hashCode];
		itemCell.templateId = templateId;
	}

	void OnScrollChangeRank(Transform trans, int index)
	{
		int hashCode = trans.GetHashCode();
		if (!_dicItemRank.ContainsKey(hashCode))
		{
			SeasonRankItem item = new SeasonRankItem(trans.gameObject);
			_dicItemRank.Add(hashCode, item);
		}

		SeasonRankData data = _listRank[index];
		SeasonRankItem itemView = _dicItemRank[hashCode];
		itemView.SetData(data);
		// Uses the list index, not the rank, so the stripes stay in step with the rows on screen.
		itemView.UpdateBg(index);
	}

	void OnScrollChangeReward(Transform trans, int index)
	{
		int hashCode = trans.GetHashCode();
		if (!_dicItemReward.ContainsKey(hashCode))
		{
			SeasonRewardItem item = new SeasonRewardItem(trans.gameObject);
			_dicItemReward.Add(hashCode, item);
		}

		ConfigSeasonrankresult data = _listReward[index];
		SeasonRewardItem itemView = _dicItemReward[hashCode];
		itemView.SetData(data);
		itemView.UpdateBg(index);
	}

	/// <summary>
	/// Triggered by the model after a ranking reply. It is ignored while hidden, and OnVisible
	/// redraws when the panel is shown again.
	/// </summary>
	void OnSeasonRankListUpdate(object obj)
	{
		if (!isActive)
		{
			return;
		}
		UpdateView();
	}

    public void Show(ConfigSeasonrank actData)
    {
	      _curActData = actData;
        // The request is only sent here; the reply comes in later through the update event. The
        // UpdateView below therefore draws the model's earlier list first.
        model.OnMsgGetSeasonRankList(_curActData.ID);
        if(isActive)
        {
            UpdateView();
        }
        else
        {
            isActive = true;
        }
    }

	public void UpdateView()
	{
		if (_curActData == null)
		{
			return;
		}

		_textActName.text = _curActData.ActName;
		_textDesc.text = _curActData.Des;
		// Sizes the scroll content to the description height plus 20; a text 180 high makes the
		// grid 200.
		UIUtil.SetHeight(_gridRt, _textDesc.rectTransform.rect.height + 20f);

		// For cross-server activities, the end day is the day before the first SeverSeason entry
		// that is not 1 and lies after today. Without such an entry, the end day is the last day
		// of the month. Example: entries [1, 16] on day 10 give end day 15, so 15 - 10 + 1 = 6
		// days are shown. On day 20 of a 30-day month, 11 days are shown.
		if (model.IsCrossActivity(_curActData.ID))
		{
			//跨服活动，日期写死
			DateTime d = Util.GetServerDataTime();
			int curDay = d.Day;
			int endDay = DateTime.DaysInMonth(d.Year, d.Month);
			for (int i = 0; i < _curActData.SeverSeason.Count; i++)
			{
				if (_curActData.SeverSeason[i] != 1 && curDay < _curActData.SeverSeason[i])
				{
					endDay = _curActData.SeverSeason[i] - 1;
					break;
				}
			}
			this._textDays.text = string.Format(LanguageManager.GetWord(690001), endDay - curDay + 1);
		}
		else
		{
			// The -1 and +1 cancel out, so the value is LocalSeason minus SeverOpen_day;
			// LocalSeason 30 with open day 12 gives 18.
			this._textDays.text = string.Format(LanguageManager.GetWord(690002), _curActData.LocalSeason - GlobalDefine.SeverOpen_day - 1 + 1);
		}

		for (int i = 0; i < _rankTitleList.Count; i++)
		{
			_rankTitleList[i].text = _curActData.RankTitle[i];
		}

		UpdateRewardShow();
		UpdateRightView();
	}

	/// <summary>
	/// Keeps the RewardShow list of the last config that matches both activity id and type, because
	/// the loop does not break. If none matches, the previous _listData stays.
	/// </summary>
	private void UpdateRewardShow()
	{
		List<ConfigBase> cfgs = ConfigManager.GetConfigs<ConfigSeasonrankresult>();
		//本服1  跨服2
		int actType = model.GetCrossActType(_curActData.ID);
		for (int i = 0; i < cfgs.Count; i++)
		{
			ConfigSeasonrankresult cfg = cfgs[i] as ConfigSeasonrankresult;
			if (cfg.RankID == _curActData.ID && cfg.Type == actType)
			{
				_listData = cfg.RewardShow;
			}
		}
		_gridScroller.UpdateItemCount(_listData.Count);
	}

	/// <summary>
	/// Swaps which list is visible. It also sets the fixed labels: the title reads "season ranking"
	/// or "season rewards", and the button offers the other view.
	/// </summary>
	public void UpdateRightView()
	{
		if (_curRankTab == 0)
		{
			_goRankList.SetActive(true);
			_goRewardList.SetActive(false);
			_textRankTitle.text = "赛季排行";
			_textBtnChange.text = "查看奖励";
			UpdateRankList();
		}
		else
		{
			_goRankList.SetActive(false);
			_goRewardList.SetActive(true);
			_textRankTitle.text = "赛季奖励";
			_textBtnChange.text = "查看排行";
			UpdateRewardList();
		}
	}

	private void UpdateRankList()
	{
		_listRank = model.RankList;
		// Shows at most 50 rows however long the model's list is; the player's own row is filled
		// separately below.
		_gridScrollerRank.UpdateItemCount(Math.Min(_listRank.Count, 50));
		_selfRankItem.SetData(model.SelfRankData);
	}

	/// <summary>
	/// Rebuilds the tier list from every config matching this activity and its local or cross type.
	/// This needs at least one match, because the last entry is read without a check.
	/// </summary>
	private void UpdateRewardList()
	{
		_listReward.Clear();
		int currentActType = model.GetCrossActType(_curActData.ID);
		List<ConfigBase> cfgs = ConfigManager.GetConfigs<ConfigSeasonrankresult>();
		for (int i = 0; i < cfgs.Count; i++)
		{
			ConfigSeasonrankresult cfg = cfgs[i] as ConfigSeasonrankresult;
			if (cfg.RankID == _curActData.ID && cfg.Type == currentActType)
			{
				_listReward.Add(cfg);
			}
		}
		_gridScrollerReward.UpdateItemCount(_listReward.Count);
		//取自己的排名
		ConfigSeasonrankresult selfData = _listReward[_listReward.Count - 1]; //最差的排名进行创建
		if (model.SelfRankData != null && model.SelfRankData.position != -1)
		{
			int minRank = 1;
			int maxRank = 1;
			// A tier covers SeverSeason[0] to SeverSeason[1], or only SeverSeason[0] when it has
			// one entry. The first tier that contains the position wins. For tiers [1], [2], [3]
			// and [4, 10], position 7 picks [4, 10].
			for (int i = 0; i < _listReward.Count; i++)
			{
				if (_listReward[i].SeverSeason.Count == 1)
				{
					minRank = _listReward[i].SeverSeason[0];
					maxRank = minRank;
				}
				else
				{
					minRank = _listReward[i].SeverSeason[0];
					maxRank = _listReward[i].SeverSeason[1];
				}

				if (model.SelfRankData.position <= maxRank && model.SelfRankData.position >= minRank)
				{
					selfData = _listReward[i];
					break;
				}
			}
		}
		_selfRewardItem.SetData(selfData);
	}

	/// <summary>
	/// Always returns false, so this panel never asks for a red point.
	/// </summary>
	public bool NeedShowRedPoint()
	{
		return false;
	}
}
