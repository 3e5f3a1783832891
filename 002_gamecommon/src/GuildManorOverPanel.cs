/*
 * End-of-battle panel that counts down, once per second while shown, to the scene close time from
 * GuildManorModel, written into a config text.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class GuildManorOverPanel : PanelBase
{
	private ButtonHelper _btnQuit;

	private Text _txtTip;

	private Timer _timer;

	public GuildManorOverPanel(GameObject basePanel) : base(basePanel) {}

	protected override void Init()
	{
		base.Init();

		_btnQuit = new ButtonHelper(_basePanel.Search("btnQuit"));

		_btnQuit.SetClickEvent(() =>
			{
			});

		_txtTip = _basePanel.Search<Text>("info");

		// The close time is read once in Init, so later changes to SceneCloseTime are not picked
		// up by this countdown.
		var closeTime = ModelManager.Get<GuildManorModel>().ActivityStatusHelper.SceneCloseTime;

		// Config text with a {0} slot for the remaining minutes and seconds.
		var str = ConfigManager.GetConfig<ConfigLanguage>(240002).Descript;

		_timer = new Timer();

		_timer.Set(1f, i =>
			{
				var now = Util.GetServerTime();

				_txtTip.text = string.Format(str, Util.FormatTime(closeTime - now, TimeFormatType.Min_Sec));
			});
	}

	protected override void RegistEvents() {}

	protected override void OnShow()
	{
		base.OnShow();

		// Counting runs only while the panel is shown; OnHide stops it.
		_timer.Start();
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

		_btnQuit.Dispose();
	}
}
