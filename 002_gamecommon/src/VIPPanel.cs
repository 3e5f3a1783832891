/*
 * Shows one of two child views for the VIP screen. It picks between them from the VIP model's
 * state each time the panel is shown, and again when a VIP card purchase response arrives while
 * the panel is visible. The constructor finds both child roots, builds their views hidden and
 * registers the purchase handler, which stays registered until Dispose. Show must run before any
 * content appears, because construction leaves both views hidden.
 */
using UnityEngine;


/// <summary>
/// VIP界面
/// </summary>
public class VIPPanel
{
    /// <summary>
    /// 界面物体
    /// </summary>
    private GameObject _gameObject;

    private VipView _vipView;
    private NotVipView _notVipView;

    /// <summary>
    /// Set by Show and cleared by Hide. The purchase-response handler checks it, so a response that
    /// arrives while the panel is hidden changes nothing.
    /// </summary>
    private bool _isVisible;
    private VIPModel _vipModel;


    public VIPPanel(GameObject gameObject)
    {
        _gameObject = gameObject;
        _vipModel = ModelManager.Get<VIPModel>();
        InitView();
        InitEvent();
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitView()
    {
        GameObject vipPanel = GetGameObject("vipPanel");
        GameObject notVipPanel = GetGameObject("notVipPanel");

        _vipView = new VipView(vipPanel);
        _vipView.Hide();


        _notVipView = new NotVipView(notVipPanel);
        _notVipView.Hide();
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.OnBuyVipCardRespose, OnBuyVipCardRespose);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnBuyVipCardRespose, OnBuyVipCardRespose);
    }

    private void OnBuyVipCardRespose(object obj)
    {
        if (_isVisible)
        {
            UpdatePanel();
        }
    }

    private void UpdatePanel()
    {

        // Only VALID_VIP selects the VIP view; every other state falls to the non-VIP view. The
        // opposite view is always hidden, so one view is shown at a time.
        if (_vipModel.vipState == VipState.VALID_VIP)
        {
            _vipView.Show();
            _notVipView.Hide();
        }
        else
        {
            _notVipView.Show();
            _vipView.Hide();
        }
    }

    /// <summary>
    /// 显示界面
    /// </summary>
    public void Show()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }
        _isVisible = true;
        UpdatePanel();
    }

    /// <summary>
    /// 隐藏界面
    /// </summary>
    public void Hide()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(false);
        }
        _isVisible = false;
        // Hiding the VIP view also unregisters its info-update event and stops the countdown timer
        // it started in its own Show.
        _vipView.Hide();
    }

    /// <summary>
    /// 释放
    /// </summary>
    public void Dispose()
    {
        RemoveEvent();
        _vipView.Dispose();
    }

    /// <summary>
    /// 获取组件
    /// </summary>
    private T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    /// <summary>
    /// 获取物体
    /// </summary>
    /// <param name="path">路径</param>
    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
