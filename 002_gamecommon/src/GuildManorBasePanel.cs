/*
 * Shows the guild manor battle header: a time label driven by a one-second timer, and score and
 * crystal-health widgets for each camp. Init builds one CampBaseItem per camp. The fight-info
 * listener refreshes them from GuildManorModel.MobaHelper on each OnGuildManorFightInfoUpdate
 * event and rotates the point panel. When the local camp is Red, both the camp slots and the point
 * panel are mirrored, so the layout flips for that side. The timer runs only between OnShow and
 * OnHide, and it also creates or destroys the GuildManorControl block by battle phase.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using BRIBETEC.Linq;

public class GuildManorBasePanel : PanelBase
{
	#region 字段

	/// <summary>
	/// One camp widget, bound to a child object found by name: score text, crystal health
	/// percentage and slider, and fill and tower icons that depend on the camp.
	/// </summary>
	private class CampBaseItem : Disposable
	{
		private readonly GuildManorModel _guildManorModel;

		private readonly GameObject _go;

		private readonly int _camp;

		private readonly Text _txtScore;

		private readonly Text _txtBooldPercent;

		private readonly Slider _slider;

		private readonly IconHelper _imgTower;

		private readonly IconHelper _imgFill;

		/// <summary>
		/// Slot-to-camp swap used when the local camp is Red: slot 0 shows camp 1 and slot 1 shows
		/// camp 0.
		/// </summary>
		private readonly int[] _reversalCamplist = new int[]
			{
				1,
				0
			};

		/// <summary>
		/// Score colour for each camp, indexed by the camp actually shown, not by the slot.
		/// </summary>
		private readonly string[] _campColorStr = new string[]
			{
				"00B5FFFF",
				"FE2A1FFF"
			};

		public CampBaseItem(GameObject go, int camp)
		{
			_guildManorModel = ModelManager.Get<GuildManorModel>();

			_go = go;

			_camp = camp;

			_txtScore = _go.Search<Text>("score");

			_txtBooldPercent = _go.Search<Text>("percent");

			_slider = _go.Search<Slider>("slider");

			_imgFill = new IconHelper(_slider.SearchIncludeChildren<Image>("Fill"), enableDispose: true);

			_imgTower = new IconHelper(_go.Search<Image>("tower"), enableDispose: true);
		}

		public void Update()
		{
			// Picks which camp this slot displays. For example, with MyCamp Red, slot 0 reads camp
			// 1; otherwise slot i reads camp i.
			var reversalCamp = _guildManorModel.MobaHelper.MyCamp == (int)GuildManorTeampCamp.Red ? _reversalCamplist[_camp] : _camp;

			var team = _guildManorModel.MobaHelper.GuildList[reversalCamp];

			// Expects a Crystal-type tower for the shown camp in TowerList.
			var tower = _guildManorModel.MobaHelper.TowerList.First(v => v.Camp == reversalCamp && v.Type == (int)GuildManorTowerType.Crystal);

			_txtScore.text = string.Format("<color=#{0}>{1}</color>", _campColorStr[reversalCamp], team.Score);

			// BooldPercent is used as a fraction: 0.75 shows as 75% here and sets the slider to
			// 0.75.
			_txtBooldPercent.text = string.Format("{0}%", tower.BooldPercent*100);

			_slider.value = tower.BooldPercent;

			// Icons follow the shown camp, so they swap along with the slot when mirrored.
			_imgFill.SetIcon("ui/guildmanor", reversalCamp == (int)GuildManorTeampCamp.Blue ? "ld_13" : "ld_12");

			_imgTower.SetIcon("ui/guildmanor", reversalCamp == (int)GuildManorTeampCamp.Blue ? "ld_23" : "ld_22");
		}

		protected override void OnDispose()
		{
			base.OnDispose();

			_imgTower.Dispose();
		}
	}

	private InterGuildManorModel _interGuildManorModel;

	private GuildManorModel _guildManorModel;

	private GuildManorControl _guidGuildManorControl;

	private RectTransform _rtPointPanel;

	private Text _txtTime;

	private Timer _timer;

	private List<CampBaseItem> _campBaseItemList;

	#endregion

	public GuildManorBasePanel(GameObject basePanel) : base(basePanel)
	{
	}

	protected override void Init()
	{
		base.Init();

		_interGuildManorModel = ModelManager.Get<InterGuildManorModel>();

		_guildManorModel = ModelManager.Get<GuildManorModel>();

		_guidGuildManorControl = ControlManager.Get<GuildManorControl>();

		_txtTime = _basePanel.Search<Text>("time");

		_txtTime.horizontalOverflow = HorizontalWrapMode.Overflow;

		_rtPointPanel=_basePanel.SearchIncludeChildren<RectTransform>("Bg1");

		_timer = new Timer();

		_timer.Set(1, i =>
			{
				// && binds tighter than ||, so inter-server data is used when IsInterGuildManor is
				// true, or when the fight type is InterService and the player is on a cross
				// server; otherwise the local model is used.
				if (InterGuildManorControl.IsInterGuildManor() || GuildManorModel.GuildManorFightType == GuildManorFightType.InterService && RoleControl.SelfData.isInCrossServer)
				{
					var vo = _interGuildManorModel.ActivityStatusHelper.GetInterGuildManorTimeVoNow();
					// In battle the label counts down to the phase end and the block is removed.
					// In ready it counts down to the next status (Status + 1) and the block is
					// created. Any other status leaves the text and the block as they were.
					if (vo.IsInBattle())
					{
						_txtTime.text = Util.FormatTime(vo.GetLeftTimeEnd(), TimeFormatType.Min_Sec);

						_guidGuildManorControl.DoDestoryBlock();
					}
					else if (vo.IsInReady())
					{
						_txtTime.text = string.Format("战斗开始倒计时 {0}", Util.FormatTime(_interGuildManorModel.ActivityStatusHelper.GetLeftTimeByStatus(vo.Status + 1), TimeFormatType.Min_Sec));

						_guidGuildManorControl.DoCreateBlock();
					}
				}
				else
				{
					var vo = _guildManorModel.ActivityStatusHelper.GetGuildManorTimeVoNow();

					if (vo.IsInBattle())
					{
						_txtTime.text = Util.FormatTime(vo.GetLeftTimeEnd(), TimeFormatType.Min_Sec);

						_guidGuildManorControl.DoDestoryBlock();
					}
					else if (vo.IsInReady())
					{
						_txtTime.text = string.Format("战斗开始倒计时 {0}", Util.FormatTime(_guildManorModel.ActivityStatusHelper.GetLeftTimeByStatus(vo.Status + 1), TimeFormatType.Min_Sec));

						_guidGuildManorControl.DoCreateBlock();
					}
				}
			});

		// One widget per camp, bound to children named camp0, camp1 and so on, up to
		// GuildManorTeampCamp.Max - 1.
		_campBaseItemList = new List<CampBaseItem>((int)GuildManorTeampCamp.Max);

		for (var i = 0; i < (int)GuildManorTeampCamp.Max; i++)
		{
			_campBaseItemList.Add(new CampBaseItem(_basePanel.Search("camp" + i), i));
		}
	}

	private void ListenGuildManorFightInfoUpdate(object obj)
	{
		_campBaseItemList.Foreach(v => v.Update());

		// Half-turns about X and Z together equal a half-turn about Y, which mirrors the point
		// panel left to right for the Red side, matching the swapped camp slots.
		var rotationX = _guildManorModel.MobaHelper.MyCamp == (int)GuildManorTeampCamp.Red ? 180 : 0;

		var rotation = new Vector3(rotationX, 0f, rotationX);

		_rtPointPanel.localRotation=Quaternion.Euler(rotation);
	}

	protected override void RegistEvents()
	{
		RegistEvent(EventEnum.OnGuildManorFightInfoUpdate, ListenGuildManorFightInfoUpdate);
	}

	protected override void OnShow()
	{
		base.OnShow();

		// The timer ticks only while the panel is shown; OnHide stops it.
		_timer.Start(true);
	}

	protected override void OnHide()
	{
		base.OnHide();

		_timer.Stop();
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

		_timer.Dispose();

		_campBaseItemList.ForeachDispose();

		_campBaseItemList.Clear();
	}
}
