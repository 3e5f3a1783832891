/*
 * Shows the guild manor battle scoreboard: for each camp a guild name, flag and scrolling ranked
 * player list, plus the local player's own score and rank. Every OnGuildManorFightInfoUpdate event
 * makes each GuildInfoItem re-read GuildManorModel.MobaHelper and reset its GridScroller item
 * count, and rows are redrawn through OnScrollChange. Camp slots are swapped when the local camp
 * is Red. Two buttons toggle between the full content and a collapsed view, and a help button
 * opens popup text taken from config.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using BRIBETEC.Linq;

public class GuildManorBattleDetailPanel : PanelBase
{
	#region 

	/// <summary>
	/// Column for one camp. The GridScroller creates rows for visible slots only and calls
	/// OnScrollChange to fill each row with the player at a given index.
	/// </summary>
	private class GuildInfoItem : Disposable
	{
		private readonly GameObject _basePanel;

		private int _camp;

		private readonly Text _txtGuildName;

		private IconHelper _imgFlag;

		private readonly GridScroller _gridScroller;

		/// <summary>
		/// Caches one RankItem per row Transform, so recycled rows reuse their wrapper instead of
		/// searching their children again.
		/// </summary>
		private readonly Dictionary<Transform, RankItem> _showItemDic;

		private readonly GuildManorModel _guildManorModel;

		private readonly int[] _reversalCamplist = new int[]
			{
				1,
				0
			};

		private readonly string[] _campColorStr = new string[]
			{
				"13DFDDFF",
				"FF4800FF"
			};

		public GuildInfoItem(GameObject basePanel, int camp)
		{
			_basePanel = basePanel;
			
			_camp = camp;

			var go = _basePanel.Search("bottom");
			
			_txtGuildName = go.Search<Text>("guildName");

			_imgFlag = new IconHelper(go.Search<Image>("flag"), enableDispose: true);

			var sv = _basePanel.SearchIncludeChildren("ScrollView");

			sv.RaycastEnabled();

			_showItemDic = new Dictionary<Transform, RankItem>();

			_gridScroller = sv.AddComponent<GridScroller>();

			_gridScroller.MoveType = UIPageViewScrollType.Vertical;

			_gridScroller._itemPrefab = sv.SearchIncludeChildren("item");

			_gridScroller._grid = sv.Search<RectTransform>("grid");

			_gridScroller.Init(OnScrollChange);

			_guildManorModel = ModelManager.Get<GuildManorModel>();
			
		}

		/// <summary>
		/// Looks up or creates the row wrapper, then reads the player at index from the displayed
		/// camp's PlayerList and shows rank index + 1; for example, index 0 shows rank 1.
		/// </summary>
		private void OnScrollChange(Transform trans, int index)
		{
			RankItem item;

			if (_showItemDic.ContainsKey(trans))
			{
				item = _showItemDic[trans];
			}
			else
			{
				item = new RankItem(trans.gameObject);

				_showItemDic.Add(trans, item);
			}

			// Same swap as UpdateGuildInfo, so the rows come from the same camp as the heading.
			var reversalCampIndex = _guildManorModel.MobaHelper.MyCamp == (int)GuildManorTeampCamp.Red ? _reversalCamplist[_camp] : _camp;

			var list = _guildManorModel.MobaHelper.GuildList[reversalCampIndex].PlayerList;

			var vo = list[index];
				
			item.SetData(vo, index + 1);
		}

		public void UpdateGuildInfo()
		{
			// When the local camp is Red, slot 0 shows camp 1 and slot 1 shows camp 0; the colour
			// and flag follow the shown camp.
			var campIndex = _guildManorModel.MobaHelper.MyCamp == (int)GuildManorTeampCamp.Red ? _reversalCamplist[_camp] : _camp;

			_txtGuildName.text = string.Format("<color=#{0}>{1}</color>", _campColorStr[campIndex], _guildManorModel.MobaHelper.GuildList[campIndex].GuildName);

			_imgFlag.SetIcon("ui/guildmanor", campIndex == (int)GuildManorTeampCamp.Blue ? "ld_20" : "ld_19");

			UpdateRankList(campIndex);
		}

		private void UpdateRankList(int camp)
		{
			// Resetting the item count makes the scroller refill rows through OnScrollChange; the
			// count must match PlayerList so that index stays in range there.
			_gridScroller.UpdateItemCount(_guildManorModel.MobaHelper.GuildList[camp].PlayerList.Count, false, false);
		}

		protected override void OnDispose()
		{
			base.OnDispose();

			_showItemDic.Values.ForeachDispose();

			_showItemDic.Clear();

			_imgFlag.Dispose();
		}
	}

	private class RankItem : BaseItemView, IDisposable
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
			
			_imgBg = bxm.Search("Bg");

			_txtName = bxm.Search<Text>("name");

			_txtPoint = bxm.Search<Text>("score");
		}


		public void SetData(GuildManorPlayerVo vo,int rank)
		{
			// The background is shown on odd ranks (1, 3, 5 and so on), which gives alternating
			// row stripes.
			_imgBg.SetActive(rank%2==1);

			_txtName.text = string.Format("{0}.{1}", rank, vo.Name);

			_txtPoint.text = vo.Score.ToString();
		}

		public override void Dispose()
		{
		}
	}

	private GuildManorModel _guildManorModel;

	private GuildManorMsg _guildManorMsg;

	private List<GuildInfoItem> _guildInfoItemList;

	private Text _txtMyBattleInfo;

	private ButtonHelper _btnDetail;

	private ButtonHelper _btnSimple;
	#endregion


	public GuildManorBattleDetailPanel(GameObject basePanel) : base(basePanel) {}

	protected override void Init()
	{
		base.Init();

		_guildManorModel = ModelManager.Get<GuildManorModel>();

		_guildManorMsg = ModelManager.Get<GuildManorMsg>();

		// The help text is one config string split on '$' into separate lines for the popup.
		var list = ConfigManager.GetConfig<ConfigLanguage>(240301).Descript.Split('$').ToList();

		var btnHelp = _basePanel.SearchIncludeChildren("btnHelp");

		btnHelp.RaycastEnabled();

		UIUtil.SetClickFunc(btnHelp, go =>
			{
				UIManager.Instance.GetWndIntance<WndPopupWithBg>().SetContent(LanguageManager.GetWord(1001003), list);
			});
		var content = _basePanel.Search("content");
		
		_guildInfoItemList = new List<GuildInfoItem>((int) GuildManorTeampCamp.Max);

		for (int i = 0; i < (int) GuildManorTeampCamp.Max; i++)
		{
			_guildInfoItemList.Add(new GuildInfoItem(content.Search("camp"+i),i));
		}

		_txtMyBattleInfo = content.Search<Text>("myscore");

		_btnSimple = new ButtonHelper(content.Search("btnSimple"));

		_btnDetail = new ButtonHelper(_basePanel.Search("btnDetail"));

		// Simple collapses the content and shows the Detail button; Detail does the reverse, so
		// after either click only one of the two buttons is visible.
		_btnSimple.SetClickEvent(() =>
			{
				content.SetActive(false);

				_btnSimple.SetVisible(false);

				_btnDetail.SetVisible(true);
			});

		_btnDetail.SetClickEvent(() =>
			{
				content.SetActive(true);

				_btnSimple.SetVisible(true);

				_btnDetail.SetVisible(false);
			});
	}

	private void ListenGuildManorFightInfoUpdate(object obj)
	{
		_guildInfoItemList.Foreach(v => v.UpdateGuildInfo());

		var mobaHelper = _guildManorModel.MobaHelper;
		
		// Looks the player up by id in the real own camp (MyCamp, unswapped). The list position +
		// 1 is the shown rank; for example, index 2 shows 3. If the player is not found, the text
		// is left unchanged.
		var selfPlayer = mobaHelper.GuildList[mobaHelper.MyCamp].PlayerList.FirstOrDefault(v => v.Id == RoleControl.SelfPlayerID);

		if (selfPlayer != null)
		{
			_txtMyBattleInfo.text = string.Format(LanguageManager.GetWord(1001067), selfPlayer.Score, mobaHelper.GuildList[mobaHelper.MyCamp].PlayerList.IndexOf(selfPlayer) + 1);
		}
	}

	protected override void RegistEvents()
	{
		RegistEvent(EventEnum.OnGuildManorFightInfoUpdate, ListenGuildManorFightInfoUpdate);
	}

	protected override void OnShow()
	{
		base.OnShow();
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

		_btnDetail.Dispose();

		_btnSimple.Dispose();

		_guildInfoItemList.ForeachDispose();

		_guildInfoItemList.Clear();
	}
}
