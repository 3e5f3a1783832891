/*
 * Runs a top-layer debug overlay that shows frames per second and a button that toggles the GM
 * window. The overlay is made visible at start only in test mode or when an opengm file exists in
 * the persistent data path. Update counts frames, and every half second it updates the label and
 * runs HalfSecondCheck. Once the first scene has loaded, that check totals the frame counts over a
 * configured window. When the total falls below configured thresholds, it offers through
 * WndCommonConfirm to lower SettingModel.EffectLevel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using System.IO;

public class WndDebug : WndBase
{
	private const float REFRESH_FRAME_TIME = 0.5f;
    private GameObject _fpsGo;
	private Text _txtFps;
    private float _effectCheckTime;
    private int _decrease1LevelCheckedFrame;
    private int _decrease2LevelCheckedFrame;
    private float _effectCheckCD;
    private float _effectCheckCDDelayTime;

    private int _frameCount;
	private float _refreshTime;
    private bool _needCheckEffect;
    private float _checkEffectTimeDelay;
    private int _checkEffectLevelChangeFrame;
    public override void Init()
    {
        base.Init();
		_uiLayerConfig = UIConfig.UILayer.toppopup;
        _effectCheckTime = (float)ConfigManager.GetConfig<ConfigConstconfig>(70003).ConstValue;
        // Each threshold is a per-second value from config multiplied by the window length, so it
        // compares against the total frames in the window. For example, a 10 second window and a
        // value of 20 give 200 frames.
        _decrease1LevelCheckedFrame = (int)(ConfigManager.GetConfig<ConfigConstconfig>(70004).ConstValue * _effectCheckTime);
        _decrease2LevelCheckedFrame = (int)(ConfigManager.GetConfig<ConfigConstconfig>(70005).ConstValue * _effectCheckTime);
        _effectCheckCD = (float)ConfigManager.GetConfig<ConfigConstconfig>(70009).ConstValue;
        // Starting the delay at the full cooldown lets the first check begin without waiting.
        _effectCheckCDDelayTime = _effectCheckCD;
        EventManager.Regist(EventEnum.firstLoadedScene, OnFirstLoadedScene);
        if (Define._isTest || File.Exists(Define.PERSISTENT_DATA_PATH + "opengm"))
		{
			IsVisible = true;
		}
    }

    protected override void InitUI()
	{
		base.InitUI();
        _fpsGo = GetGameObject("imgFpsBg");
		_txtFps = GetComponent<Text>("imgFpsBg/txtFps");
        GameObject btnGMGo = GetGameObject("btnGM");
        UIEventListener.Get(btnGMGo)._onClick = OnBtnGMClick;
    }

    private void OnBtnGMClick(GameObject go)
    {
        WndGM wnd = ViewManager.Get<WndGM>();
        wnd.IsVisible = !wnd.IsVisible;
    }

    public override void Update()
    {
        _frameCount++;
		_refreshTime += Time.deltaTime;
		if (_refreshTime >= REFRESH_FRAME_TIME)
		{
            // This runs before the counter is reset, so the check sees the frames of this half
            // second.
            HalfSecondCheck();
            if (null != _txtFps)
			{
				// Frames counted over half a second, doubled, give frames per second; for example,
				// 28 frames shows fps: 56.
				_txtFps.text = string.Format("fps: {0}", (_frameCount * 2));
			}
			_frameCount = 0;
			_refreshTime = 0f;
        }
    }

    private void OnFirstLoadedScene(object obj)
    {
        _needCheckEffect = true;
    }

    private void HalfSecondCheck()
    {
        if (!_needCheckEffect)
        {
            return;
        }
        _effectCheckCDDelayTime += REFRESH_FRAME_TIME;
        // After a prompt the delay is reset to 0, so frame totalling pauses for the cooldown
        // before a new window starts.
        if (_effectCheckCDDelayTime < _effectCheckCD)
        {
            return;
        }
        _checkEffectTimeDelay += REFRESH_FRAME_TIME;
        _checkEffectLevelChangeFrame += _frameCount;
        if (_checkEffectTimeDelay < _effectCheckTime)
        {
            return;
        }
        _checkEffectTimeDelay = 0;
        int checkLevel = SettingModel.EffectLevel;
        if (checkLevel == 0)
        {
            return;
        }
        int decrease = 0;
        // For example, with 200 frames for one step and 100 for two: 80 frames lowers the level by
        // two, 150 lowers it by one, and 250 leaves it unchanged.
        if (_checkEffectLevelChangeFrame < _decrease2LevelCheckedFrame)
        {
            decrease = -2;
        }
        else if (_checkEffectLevelChangeFrame < _decrease1LevelCheckedFrame)
        {
            decrease = -1;
        }
        _checkEffectLevelChangeFrame = 0;
        checkLevel += decrease;
        // The result is kept in 0..3, so level 1 with -2 becomes 0. No prompt appears when the
        // level would not change.
        checkLevel = Mathf.Clamp(checkLevel, 0, 3);
        if (checkLevel != SettingModel.EffectLevel)
        {
            _effectCheckCDDelayTime = 0;
            string title = "";
            string content = LanguageManager.GetWord(34004, SettingModel.LEVEL_NAME_MAP[checkLevel]);
            System.Action sureCallback = () =>
            {
                SettingModel.EffectLevel = checkLevel;
            };
            System.Action cancelCallback = () =>
            {
                // Declining turns checking off; only the first-loaded-scene event turns it back
                // on.
                _needCheckEffect = false;
            };
            WndCommonConfirm.ShowConfirm(title, content, sureCallback, cancelCallback);
        }
    }

    public void SetFPSActive(bool value)
    {
        if (null != _fpsGo)
        {
            _fpsGo.SetActive(value);
        }
    }
}
