/*
 * A loading screen for entering a match. An EnterMobaMap event received while MobaModel's status
 * is Enter shows the window, or refreshes it if it is already shown. While shown, the window
 * mirrors local scene loading on a slider and reports progress through ReqSyncLoading. It also
 * updates a member's row on MobaTeamerUpdate and hides itself on MobaMapLoaded. Two
 * ViewMobaTeamLoading views render the red and blue teams.
 */
using UnityEngine;

using DG.Tweening;
using game_common.net_msg;
using UnityEngine.UI;

public class WndMobaLoading : WndBase
{
	MobaModel _mod;
	float _lastSyncTime;

	Slider _slider;
	ViewMobaTeamLoading _team1;
	ViewMobaTeamLoading _team2;

	public override void Init ()
	{
		base.Init ();
		_uiLayerConfig = UIConfig.UILayer.toppopup;
		_mod = ModelManager.Get<MobaModel> ();
		// This is registered in Init rather than OnShow, so it is received while the window is
		// hidden and can open it.
		EventManager.Regist (EventEnum.EnterMobaMap, OnEnterMobaMap);
	}

	/// <summary>
	/// 准备进入
	/// </summary>
	/// <param name="obj"></param>
	void OnEnterMobaMap (object obj)
	{
		if (_mod.Status != MobaStatus.Enter) {
			return;
		}

		// Refresh runs only when the window is both shown and built; otherwise showing it runs
		// OnShow, which refreshes.
		if (IsVisible && null != CachedGo) {
			Refresh ();
		} else {
			IsVisible = true;
		}
	}

	void OnMobaMapLoaded (object obj)
	{
		IsVisible = false;
	}

	protected override void InitUI ()
	{
		base.InitUI ();

		_team1 = new ViewMobaTeamLoading ();
		_team2 = new ViewMobaTeamLoading ();

		_team1.SetGo (GetGameObject ("team1"), GetGameObject ("playerprefab1"));
		_team2.SetGo (GetGameObject ("team2"), GetGameObject ("playerprefab2"));

		_slider = GetComponent<Slider> ("Progress");
	}

	public override void Dispose ()
	{
		if (_team1 != null) {
			_team1.Dispose ();
			_team1 = null;
		}
		if (_team2 != null) {
			_team2.Dispose ();
			_team2 = null;
		}
		base.Dispose ();
	}

	protected override void OnShow ()
	{
		base.OnShow ();

		// The slider starts at 0 when there is no current scene.
		_slider.value = SceneControl.CurScene == null ? 0f : SceneControl.CurScene.LoadProgress;

		Refresh ();
		// These three registrations pair with the three UnRegist calls in OnHide.
		EventManager.Regist (EventEnum.onLoadingProgressUpdate, OnSelfLoadingUpdate);
		EventManager.Regist (EventEnum.MobaTeamerUpdate, OnMobaLoadingUpdate);
		EventManager.Regist(EventEnum.MobaMapLoaded, OnMobaMapLoaded);
	}

	protected override void OnHide ()
	{
		EventManager.UnRegist (EventEnum.onLoadingProgressUpdate, OnSelfLoadingUpdate);
		EventManager.UnRegist (EventEnum.MobaTeamerUpdate, OnMobaLoadingUpdate);
		EventManager.UnRegist(EventEnum.MobaMapLoaded, OnMobaMapLoaded);
		base.OnHide ();
	}

	void Refresh ()
	{
		_team1.UpdateTeam (_mod.RedTeam, _mod);
		_team2.UpdateTeam (_mod.BlueTeam, _mod);
	}

	void OnSelfLoadingUpdate (object obj)
	{
		var progress = (float)obj;
		_slider.value = progress;
		// Completion is always reported, while intermediate progress is sent at most once per real
		// second. With _lastSyncTime at 4.0, updates at 5.0, 5.4 and 6.1 send at 5.0 and 6.1.
		if (progress >= 1)
		{
			_mod.ReqSyncLoading (1f);
		}
		else
		{
			if (Time.realtimeSinceStartup - _lastSyncTime < 1f)
			{
				return;
			}

			_lastSyncTime = Time.realtimeSinceStartup;
			_mod.ReqSyncLoading (progress);
		}
	}

	void OnMobaLoadingUpdate (object obj)
	{
		// The payload is the member's entity uid. It is tried on team1 first and passed to team2
		// only when team1's UpdateMember returns false.
		var ent_uid = (uint)obj;
		int progress = _mod.GetProgress (ent_uid);
		if (!_team1.UpdateMember (ent_uid, progress)) {
			_team2.UpdateMember (ent_uid, progress);
		}
	}
}
