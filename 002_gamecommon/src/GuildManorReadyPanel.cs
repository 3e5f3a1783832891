/*
 * Waiting-room panel that counts down to the next guild manor battle round while it is shown. It
 * opens the WndBattleWaiting window once when the countdown first drops below a configured
 * threshold.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class GuildManorReadyPanel : PanelBase
{
	#region 字段

	private GuildManorModel _guildManorModel;

	private Text _txtTime;

	private Timer _timer;

	/// <summary>
	/// Seconds until the next round; this keeps the previous tick's value when the status is not
	/// Ready, Break1 or Break2.
	/// </summary>
	private int _nextBattleLeftTime;

	private bool _isPlayBattleWaitingEffect;

	#endregion


	public GuildManorReadyPanel(GameObject basePanel) : base(basePanel){ }

	protected override void Init()
	{
		base.Init();

		_guildManorModel = ModelManager.Get<GuildManorModel>();

		_txtTime = _basePanel.Search<Text>("LeftTime");
		
		var effectCondition = (int)ConfigManager.GetConfig<ConfigConstconfig>(200017).ConstValue;	
		
		_timer = new Timer();

		_timer.Set(1, i =>
		{
			UpdateNextBattleTime();

			_txtTime.text = Util.FormatTime(_nextBattleLeftTime, TimeFormatType.Min_Sec);

			// Fires once per showing: the left time must be above 0 and below the config value. It
			// then does not fire again until OnHide resets the flag.
			if (!_isPlayBattleWaitingEffect && _nextBattleLeftTime > 0 && _nextBattleLeftTime < effectCondition)
			{
				_isPlayBattleWaitingEffect = true;

				// The window receives an absolute server end time, which is the current server
				// time plus the seconds left.
				var endTime = Util.GetServerTime() + _nextBattleLeftTime;

				UIManager.Instance.ShowWnd<WndBattleWaiting>(endTime);
			}
		});
	}

	private void UpdateNextBattleTime()
	{
		var vo = _guildManorModel.ActivityStatusHelper.GetGuildManorTimeVoNow();

		// Maps each waiting status to the round that follows it: Ready to Battle1Round1, Break1 to
		// Battle1Round2 and Break2 to Battle2Round1.
		if (vo.Status == GuildManorActivityStatus.Ready)
		{
			_nextBattleLeftTime = _guildManorModel.ActivityStatusHelper.GetLeftTimeByStatus(GuildManorActivityStatus.Battle1Round1);
		}
		else if (vo.Status == GuildManorActivityStatus.Break1)
		{
			_nextBattleLeftTime = _guildManorModel.ActivityStatusHelper.GetLeftTimeByStatus(GuildManorActivityStatus.Battle1Round2);
		}
		else if (vo.Status == GuildManorActivityStatus.Break2)
		{
			_nextBattleLeftTime = _guildManorModel.ActivityStatusHelper.GetLeftTimeByStatus(GuildManorActivityStatus.Battle2Round1);
		}
	}

	protected override void RegistEvents() {}

	protected override void OnShow()
	{
		base.OnShow();

		// Computes the time before starting, so the value is current from the first tick.
		UpdateNextBattleTime();

		_timer.Start();
	}

	protected override void OnHide()
	{
		base.OnHide();

		_timer.Stop();

		// Reset so the waiting window can show again the next time the panel is shown.
		_isPlayBattleWaitingEffect = false;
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
	}
}
