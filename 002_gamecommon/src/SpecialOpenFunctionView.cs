/*
 * Drives the full-screen panel for a special function opening. The owner calls Show with a
 * ConfigMainui and an optional finish callback. UpdateView splits the config's ResmodelId into
 * five fields. It uses them to load the title and description sprites and to build a 3D model
 * preview on the raw image. It then plays a cached effect and starts a per-second countdown on the
 * confirm button. The countdown, the button and the mask all end in Hide, which runs the callback
 * and releases the timer and the model. Dispose also destroys the effect and drops the callback.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

/// <summary>
/// 特殊功能开启界面（不包括开启翅膀和坐骑）
/// 开爵位和开公会是另外的动画效果，界面类似
/// </summary>
public class SpecialOpenFunctionView
{
    private GameObject _gameObject;
    private Image _imgCircle;
    private Image _imgFunctionName;
    private Image _imgDes;
    private Text _txtBtn;
    private GameObject _rowImgGo;
    private UIComModel _uiModel;
    /// <summary>
    /// Countdown length, shown on the button. It stays 10 unless the constant config entry exists.
    /// </summary>
    private int _displayTime = 10;
    private UIEffectHelper _strengthEffect;
    private GameObject _effectGo;
    private TweenRotation _tweenRotation;
    private ConfigMainui _configMainUI;
    /// <summary>
    /// Id of the running countdown timer. It is unregistered before every restart, so a repeated
    /// Show never runs two countdowns.
    /// </summary>
    private int _closeTimerId;
    /// <summary>
    /// A model id equal to this constant takes the artifact branch in UpdateView instead of a
    /// ConfigResmodel lookup.
    /// </summary>
    private const int ARTIFACT_RES_ID = 0;
    private ArtifactModel _artifactModel;
    /// <summary>
    /// Set by Show and invoked by Hide. Only Dispose clears it, so each Hide call runs it again.
    /// </summary>
    private Action _finishCallback;

    public SpecialOpenFunctionView(GameObject gameObject)
    {
        _gameObject = gameObject;
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(380002);
        if (config != null)
        {
            _displayTime = (int)(config.ConstValue);
        }
        _artifactModel = ModelManager.Get<ArtifactModel>();
        InitView();
    }

    private void InitView()
    {
        _strengthEffect = new UIEffectHelper();
        var mask = GetGameObject("mask");
        // Clicking the background mask closes the panel early, the same as the confirm button.
        UIEventListener.Get(mask)._onClick = go =>
        {
            Hide();
        };

        _imgCircle = GetComponent<Image>("imgCircle");
        _imgCircle.gameObject.SetActive(false);
        _imgFunctionName = GetComponent<Image>("imgFunctionName");
        _imgDes = GetComponent<Image>("imgDes");

        _txtBtn = GetComponent<Text>("sureBtn/Text");
        GameObject sureBtn = GetGameObject("sureBtn");

        UIButton.Get(sureBtn)._onClick = SureBtnClickHandler;
        _rowImgGo = GetGameObject("rawImage");

    }

    private void SureBtnClickHandler(GameObject gameObject)
    {
        Hide();
    }

    public void SetActive(bool value)
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(value);
        }
    }

    public void Show(ConfigMainui configMainUI, Action finishCallback = null)
    {
        _configMainUI = configMainUI;
        _finishCallback = finishCallback;
        SetActive(true);
        UpdateView();
    }

    private void UpdateView()
    {
        if (_configMainUI == null)
        {
            return;
        }
        // Field order is: model id, description sprite name, offsetX, offsetY, orthographic size.
        // Any other count logs an error and returns before any sprite, model or timer is set up,
        // leaving the panel active.
        List<string> str = StringUtil.FormatStr2List(_configMainUI.ResmodelId);
        if (str.Count != 5)
        {
            Debug.LogError("主界面开启表配错：" + _configMainUI.ID);
            return;
        }
        string titleName = _configMainUI.uiName;
        int modelID = StringUtil.Str2Int(str[0]);
        string description = str[1];
        float offsetX = StringUtil.Str2Float(str[2]);
        float offsetY = StringUtil.Str2Float(str[3]);
        float orthographicSize = StringUtil.Str2Float(str[4]);
        // Both sprites load asynchronously. SetNativeSize runs in the callback, so each image
        // takes its sprite's pixel size.
        ResourceManager.LoadAsset("ui/mainui", (o, p) =>
        {
            UGUITools.SetSprite(_imgFunctionName, o as Sprite);
            _imgFunctionName.SetNativeSize();
        }, titleName);
        ResourceManager.LoadAsset("ui/mainui", (o, p) =>
        {
            UGUITools.SetSprite(_imgDes, o as Sprite);
            _imgDes.SetNativeSize();
        }, description);


        // Releases the previous preview before building a new one. AddMissingComponent then reuses
        // the UIComModel already on the raw image, if there is one.
        DisposeUIModel();
        //功能开启的界面
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(_rowImgGo);
        _uiModel.SetParam(800, 600, new Vector3(0, 0, 0));
        //由于有模糊所以把区块大小设定大一点
        float posY = offsetX;
        float rotationY = 180;

        if (modelID == ARTIFACT_RES_ID)
        {
            // The artifact preview always uses the level 1 upgrade entry's display model.
            ConfigArtifactupgrade config1 = _artifactModel.GetArtifactDataByLevel(1) as ConfigArtifactupgrade;
            string modelUrl = _artifactModel.GetWeaponModelUrl(config1.Display);
            string url1 = modelUrl;
            _uiModel.CreateModel(url1, 15, true, offsetY, true, null, rotationY, posY, UIComModel.AnimationType.OnlyShow);
        }
        else
        {
            ConfigResmodel config = ConfigManager.GetConfig<ConfigResmodel>(modelID);
            if (config != null)
            {
                var str1 = config.ResUrl;
                _uiModel.CreateModel("prefab/char/" + str1, 15, true, offsetY, true, null, rotationY, posY, UIComModel.AnimationType.OnlyShow);
            }
            else
            {
                Log.LogError("模型不存在 id:" + modelID );
            }
        }
        //定制化开启UI的正交摄像机
        _uiModel.SetOrthographicSize(orthographicSize);


        // The effect is created once, and its object arrives through the callback. Later shows
        // toggle it off and on to restart it.
        if (_effectGo == null)
        {
            _strengthEffect.AddEffect<WndOpenUI>("B_ui_huodewupin", "", new Vector2(22, -100), (go) =>
            {
                _effectGo = go;
            });
        }
        else
        {
            _effectGo.SetActive(false);
            _effectGo.SetActive(true);
        }

        TimerManager.UnRegist(_closeTimerId);
        _txtBtn.text = string.Format("确定({0})", _displayTime);
        int count = _displayTime;
        // The local count is captured per Show. With _displayTime 10, the button reads 确定(10),
        // then 9 on the first tick, and so on. Hide runs when the count reaches 0.
        _closeTimerId = TimerManager.Regist(1, (id) =>
        {
            count--;
            _txtBtn.text = string.Format("确定({0})", count);
            if (count <= 0)
            {
                Hide();
            }
        }, _displayTime);
    }

    private void DisposeUIModel()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
    }

    private void RotateCircle()
    {
        if (_tweenRotation != null)
        {
            _tweenRotation.from = new Vector3(0, 0, 360);
            _tweenRotation.to = Vector3.zero;
            _tweenRotation.duration = 2;
            _tweenRotation.style = Tweener.Style.Loop;
            _tweenRotation.enabled = true;
        }
    }

    public void Hide()
    {
        SetActive(false);
        if (_finishCallback != null)
        {
            // Runs before the teardown below. WndOpenUI's callback builds and flies the icon clone
            // at this point.
            _finishCallback();
        }
        TimerManager.UnRegist(_closeTimerId);
        if (_tweenRotation != null)
        {
            _tweenRotation.enabled = false;
        }
        // Hide only deactivates the effect so the next Show can reuse it. Dispose destroys it
        // instead.
        if (_effectGo != null)
        {
            _effectGo.SetActive(false);
        }
        DisposeUIModel();
    }

    public void Dispose()
    {
        SetActive(false);
        _finishCallback = null;
        TimerManager.UnRegist(_closeTimerId);
        if (_tweenRotation != null)
        {
            _tweenRotation.enabled = false;
        }
        if (_effectGo!=null)
        {
            // Once destroyed and nulled, the next UpdateView would add a fresh effect.
            GameObject.Destroy(_effectGo);
            _effectGo = null;
        }

        DisposeUIModel();
    }

    private T GetComponent<T>(string path) where T : Component
    {
        // Paths are relative to the panel's root object.
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
