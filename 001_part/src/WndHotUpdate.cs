/*
 * Drives the hot update window. Awake loads the window prefab from wndhotupdate.ab, preferring the
 * persistent root, places it under MainCanvas and looks up its text, slider, message box and alert
 * box by child path. Callers update the tip text, tween the progress bar, and show one- or
 * two-button alerts whose callbacks are cleared after any button press. Update animates trailing
 * dots on the tip. Dispose destroys the window, unloads the bundle and clears Instance.
 */
using DG.Tweening;

using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class WndHotUpdate : MonoBehaviour
{
    static WndHotUpdate _instance;
    public static WndHotUpdate Instance
    {
        get
        {
            return _instance;
        }
    }

    AssetBundle _ab;
    GameObject _go;
    Transform _t;
    string _forceUpdateUrl;

    Text _txtVerInfo;
    Text _txtTips;
    Slider _sldProgress;

    GameObject _msgBoxGo;
    string _strTips = "";

    GameObject _goAlertBox;
    GameObject _goBtnOk;
    GameObject _goBtnCancel;
    Text _txtAlertContent;

    Action _onOkCallback = null;
    Action _onCancelCallback = null;

    void Awake()
    {
        _instance = this;
        Init();
    }

    /// <summary>
    /// Errors are only logged. After a failure, later calls that touch the UI fields would meet
    /// nulls.
    /// </summary>
    void Init()
    {
        try
        {
            string url = PluginsDefine._persistentRoot + "complete/hotupdate/" + "wndhotupdate.ab";
            if (!File.Exists(url))
            {
                url = PluginsDefine._streamingRoot + "complete/hotupdate/" + "wndhotupdate.ab";
            }
            _ab = AssetBundle.LoadFromFile(url);
            _go = _ab.LoadAsset("WndHotUpdate") as GameObject;
            _go = Instantiate(_go);
            _t = _go.transform;
            _t.SetParent(GameObject.Find("MainCanvas").transform, false);
            InitUI();
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    void InitUI()
    {
        _txtVerInfo = GetComponent<Text>("txtVerInfo");
        _txtTips = GetComponent<Text>("txtTips");
        _sldProgress = GetComponent<Slider>("sldProgress");

        _msgBoxGo = GetGameObject("msgBox");
        GetComponent<Button>("msgBox/btn0").onClick.AddListener(JumpToUpdateView);
        GetComponent<Button>("msgBox/btn1").onClick.AddListener(BeginReHotUpdate);

        _goAlertBox = GetGameObject("alertBox");
        _goBtnOk = GetGameObject("alertBox/btnOk");
        _goBtnCancel = GetGameObject("alertBox/btnCancel");
        _txtAlertContent = GetComponent<Text>("alertBox/contentText");
        this.GetComponent<Button>("alertBox/btnOk").onClick.AddListener(OnBtnOkClick);
        this.GetComponent<Button>("alertBox/btnCancel").onClick.AddListener(OnBtnCancel);
    }

    /// <summary>
    /// Hides the alert, then runs its callback. Both callbacks are cleared afterwards, so an old
    /// callback cannot fire on a later alert.
    /// </summary>
    void OnBtnOkClick()
    {
        if (null != _goAlertBox)
        {
            _goAlertBox.SetActive(false);
        }
        if (_onOkCallback != null)
        {
            _onOkCallback();
        }
        this._onOkCallback = null;
        this._onCancelCallback = null;
    }

    void OnBtnCancel()
    {
        if (null != _goAlertBox)
        {
            _goAlertBox.SetActive(false);
        }
        if (_onCancelCallback != null)
        {
            _onCancelCallback();
        }
        this._onOkCallback = null;
        this._onCancelCallback = null;
    }

    public void SetSldProgressIsActive(bool isActive)
    {
        _sldProgress.gameObject.SetActive(isActive);
    }

    /// <summary>
    /// The OK and Cancel buttons sit 100 units either side of center. ShowSingleAlert moves OK back
    /// to center and hides Cancel.
    /// </summary>
    public void ShowDoubleAlert(string content, Action okCallback, Action cancelCallback)
    {
        _txtAlertContent.text = content;
        _goBtnOk.GetComponent<RectTransform>().anchoredPosition = new Vector2(100, -62);
        _goBtnCancel.GetComponent<RectTransform>().anchoredPosition = new Vector2(-100, -62);
        _goBtnCancel.SetActive(true);
        this._onOkCallback = okCallback;
        this._onCancelCallback = cancelCallback;
        if (null != _goAlertBox)
        {
            _goAlertBox.SetActive(true);
        }
    }

    public void ShowSingleAlert(string content, Action okCallback)
    {
        _txtAlertContent.text = content;
        _goBtnOk.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -62);
        _goBtnCancel.SetActive(false);
        this._onOkCallback = okCallback;
        this._onCancelCallback = null;
        if (null != _goAlertBox)
        {
            _goAlertBox.SetActive(true);
        }
    }

    /// <summary>
    /// Keeps the background at 16:9 by deriving its height from its width. A width of 1920 gives
    /// 1080.
    /// </summary>
    void Start()
    {
        RectTransform rt = GetComponent<RectTransform>("imgBg");
        Vector2 size = rt.sizeDelta;
        size.y = rt.rect.width / 16f * 9f;
        rt.sizeDelta = size;
    }

    public void SetTxt(string str)
    {
        _strTips = str;
        if (null != _txtTips)
        {
            _txtTips.text = str;
        }
    }

    float _tipsDelayTime = 0;
    /// <summary>
    /// Every 0.2 seconds, one dot is added to the tip until it has three extra characters, then it
    /// resets. "Loading" goes to "Loading." and then "Loading...", then back to "Loading".
    /// </summary>
    void Update()
    {
        _tipsDelayTime += Time.deltaTime;
        if (_tipsDelayTime > 0.2f)
        {
            _tipsDelayTime = 0;
            if (_txtTips.text.Length >= (_strTips.Length + 3))
            {
                _txtTips.text = _strTips;
            }
            else
            {
                _txtTips.text += ".";
            }
        }
    }

    /// <summary>
    /// The stored URL is opened by the message box's first button.
    /// </summary>
    public void ShowForceUpdateTip(string url)
    {
        _forceUpdateUrl = url;
        _msgBoxGo.gameObject.SetActive(true);
    }

    /// <summary>
    /// Tweens the slider to endValue over half a second, then runs the callback, if one is given.
    /// </summary>
    public void SetProgress(float endValue, TweenCallback callback = null)
    {
        if (null != _sldProgress)
        {
            Tweener twn = _sldProgress.DOValue(endValue, 0.500f);
            twn.OnComplete(callback);
        }
    }

    /// <summary>
    /// Unloading with true also frees assets loaded from the bundle, so the window is destroyed
    /// first.
    /// </summary>
    public void Dispose()
    {
        if (null != _go)
        {
            Destroy(_go);
        }
        if (null != _ab)
        {
            _ab.Unload(true);
        }
        _instance = null;
        Destroy(this);
    }

    void BeginReHotUpdate()
    {
        if (null != _msgBoxGo)
        {
            _msgBoxGo.gameObject.SetActive(false);
        }
    }

    void JumpToUpdateView() //强制跳更新页面
    {
        Application.OpenURL(_forceUpdateUrl);
    }

    /// <summary>
    /// Looks up the component by a path under the window root. Returns null if the path is missing.
    /// </summary>
    T GetComponent<T>(string path) where T : UnityEngine.Component
    {
        Transform t = _t.FindChild(path);
        if (null == t)
        {
            return default(T);
        }
        T r = t.GetComponent<T>();
        return r;
    }
    GameObject GetGameObject(string path)
    {
        Transform t = _t.FindChild(path);
        if (null != t)
        {
            return t.gameObject;
        }
        return null;
    }
}
