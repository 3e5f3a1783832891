/*
 * Drives the main-UI experience bar and a status strip with a clock, battery and signal icons.
 * Init subscribes to player creation and to SDK battery and signal messages. Once the player
 * exists, SelfDataInited hooks experience updates, and each update animates the slider toward
 * experience divided by the level's NeedExp. On a level change the bar first fills to 1, then a
 * timer restarts it from 0 at the new level. Each finished tween shows a glow effect, which a
 * two-second timer hides again, and Update redraws the clock about once a second.
 */
using System;
using ProtoBuf.Net;
using UnityEngine;
using UnityEngine.UI;

public class WndExpProgressBar : WndBase
{
    private TweenSliderValue _tweenSlider;
    private Slider _expSlider;
    /// <summary>
    /// Fraction of the current level already earned, set on show without animation; it keeps its
    /// last value if the player or growth config is missing.
    /// </summary>
    private float _initPercent;

    /// <summary>
    /// Level seen at the last experience update; a different level on the next update means a
    /// level-up happened.
    /// </summary>
    private int _lastLv;
    /// <summary>
    /// Created lazily by the first Finish, so it is null until then and every use checks it.
    /// </summary>
    private GameObject _effectGo;

    private Text _timeText;

    //手机电量和信号强度
    private GameObject _dianChiGo;

    private GameObject _wifiGo;
    private Image _dianChiImg;
    private Image _wifiImg;
    private Image _wifiPoorImg;

    private RoleModel _roleModel;

    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.mainui;
        wndType = WndType.NoBg;
        IniteEvent();
        _roleModel = ModelManager.Get<RoleModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _expSlider = GetComponent<Slider>("Slider");

        //电量和信号强度
        _timeText = GetComponent<Text>("mobileInfoGo/timeText");
        _dianChiGo = GetGameObject("mobileInfoGo/dianchi");
        _dianChiImg = GetComponent<Image>("mobileInfoGo/dianchi/dianchiBg");
        _wifiGo = GetGameObject("mobileInfoGo/wifi");
        _wifiImg = GetComponent<Image>("mobileInfoGo/wifi/xinhao1");
        _wifiPoorImg = GetComponent<Image>("mobileInfoGo/wifi/xinhao2");
    }

    private void IniteEvent()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, SelfDataInited);
        SDK.Regist(SDKEnum.BatteryChange, OnBatteryChange);
        SDK.Regist(SDKEnum.OnSignalChange, OnSignalChange);
    }

    protected override void OnShow()
    {
        base.OnShow();
        InitPercent();
        _expSlider.value = _initPercent;
        if (null != _effectGo)
            _effectGo.SetActive(false);
    }


    private void OnBatteryChange(string msg)
    {
        // The level is read from the second separator-delimited field; a message with fewer than
        // two fields is ignored.
        var sp = msg.Split(PluginSDK.SeparatorChar);
        if (null == sp || sp.Length < 2)
            return;

        float level = StringUtil.Str2Float(sp[1]);
        // A level of 75 gives a fill of 0.75.
        float value = (float) level / 100;
        if (_dianChiImg != null)
        {
            _dianChiImg.fillAmount = value;
        }
    }

    private void OnSignalChange(string msg)
    {
        int rssi = StringUtil.Str2Int(msg);
        // This derived value is only compared with 99, which happens only when rssi is 106.
        int asu = 2 * rssi - 113;

        NetSignalEnum level = NetSignalEnum.Unknown;
        // Order matters: with rssi 10 the first three tests fail and 10 >= 8 gives Good; rssi 3 or
        // 4 falls through to Poor, and 2 or less is Unknown.
        if (rssi <= 2 || asu == 99)
        {
            level = NetSignalEnum.Unknown;
        }
        else if (rssi >= 20)
        {
            level = NetSignalEnum.Best;
        }
        else if (rssi >= 12)
        {
            level = NetSignalEnum.Great;
        }
        else if (rssi >= 8)
        {
            level = NetSignalEnum.Good;
        }
        else if (rssi >= 5)
        {
            level = NetSignalEnum.Normal;
        }
        else
        {
            //弱网
            level = NetSignalEnum.Poor;
        }
        if (_wifiImg != null  && _wifiPoorImg != null)
        {
            // Only Poor switches to the weak icon; Unknown still shows the normal one.
            if (level == NetSignalEnum.Poor)
            {
                _wifiPoorImg.gameObject.SetActive(true);
                _wifiImg.gameObject.SetActive(false);
            }
            else
            {
                _wifiImg.gameObject.SetActive(true);
                _wifiPoorImg.gameObject.SetActive(false);
            }

        }
        // Sent for every message, even when the icons are missing.
        EventManager.Send(EventEnum.ChangeSignal, level);
    }

    void UpdateDateTime()
    {
        // "hh" is a 12-hour clock with no AM/PM marker.
        _timeText.text = System.DateTime.Now.ToString("hh:mm");
    }


    private float _t;

    //手机时间
    public override void Update()
    {
    	base.Update();
        // Real time keeps the clock ticking regardless of Time.timeScale; _t starts at 0, so the
        // first frame updates at once.
        if (null != _timeText && Time.realtimeSinceStartup - _t >= 1.0f)
        {
            UpdateDateTime();
            _t = Time.realtimeSinceStartup;
        }
    }


    private void SelfDataInited(object obj)
    {
        SelfDataInited();
    }

    private void SelfDataInited()
    {
        // Experience changes reach the bar only after this registration, so nothing animates
        // before the player is created.
        RoleControl.MainRole.RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("experience",
            OnResponseSelfPlayerData);
        InitPercent();
        _lastLv = _roleModel.SelfScenePlayer.player.level;
    }

    private void InitPercent()
    {
        // Returns without changing _initPercent when there is no player yet, so OnShow reuses the
        // old value.
        if (_roleModel.SelfScenePlayer == null || _roleModel.SelfScenePlayer.player == null) return;

        ConfigPlayergrowth config =
            ConfigManager.GetConfig<ConfigPlayergrowth>(_roleModel.SelfScenePlayer.player.level);
        if (config != null)
        {
            // With 300 experience and NeedExp 1200 this gives 0.25.
            float percent = ModelManager.Get<RoleModel>().SelfScenePlayer.player.experience /
                            (float) (config.NeedExp);
            _initPercent = percent;
        }
    }

    private void OnResponseSelfPlayerData()
    {
        // While hidden, only the level is tracked; the next OnShow jumps straight to the current
        // fraction through InitPercent.
        if (IsVisible && null != _expSlider)
        {
            ConfigPlayergrowth config =
                ConfigManager.GetConfig<ConfigPlayergrowth>(_roleModel.SelfScenePlayer.player.level);
            float percent = _roleModel.SelfScenePlayer.player.experience / (float) (config.NeedExp);
            if (_lastLv != _roleModel.SelfScenePlayer.player.level)
            {
                if (null != _effectGo)
                {
                    _effectGo.SetActive(false);
                }

                // On a level-up the bar is tweened to full, and the timer then continues in
                // OnSliderEqualOne with the new level's fraction.
                TweenSliderValue.Begin(_expSlider.gameObject, 1.0f, 1.0f);
                TimerManager.Regist(1, OnSliderEqualOne, 1);
            }
            else
            {
                if (null != _effectGo)
                {
                    _effectGo.SetActive(false);
                }

                TweenSliderValue.Begin(_expSlider.gameObject, 1.0f, percent, Finish);
            }

            _lastLv = _roleModel.SelfScenePlayer.player.level;
        }
        else
        {
            _lastLv = _roleModel.SelfScenePlayer.player.level;
        }
    }

    void OnSliderEqualOne(int i)
    {
        ConfigPlayergrowth config =
            ConfigManager.GetConfig<ConfigPlayergrowth>(_roleModel.SelfScenePlayer.player.level);
        float percent = _roleModel.SelfScenePlayer.player.experience / (float) (config.NeedExp);
        // Reset to empty before tweening, so the new level fills from 0.
        _expSlider.value = 0;
        if (null != _effectGo)
        {
            _effectGo.SetActive(false);
        }

        TweenSliderValue.Begin(_expSlider.gameObject, 1.0f, percent, Finish);
    }

    private void Finish(float percent)
    {
        if (null == _effectGo)
        {
            // The effect arrives through a callback, and the hide timer starts anyway; its null
            // check covers an effect not yet assigned.
            AddEffect("sfx/prefabs/b_ui_jingyantiao", "Slider/Fill Area/Fill/effectGo", Vector2.zero, go =>
            {
                _effectGo = go;
            });

            SetEffectTimer();
            return;
        }

        _effectGo.SetActive(true);
        SetEffectTimer();
        return;
    }

    void SetEffectTimer()
    {
        // Cancels any pending hide, so after repeated finishes only the latest two-second timer
        // hides the effect.
        TimerManager.UnRegist(_timerId);
        _timerId = TimerManager.Regist(2.0f, (id) =>
        {
            if (null != _effectGo)
            {
                _effectGo.SetActive(false);
            }
        },1);
        //特效隐藏
    }

    private int _timerId;
}
