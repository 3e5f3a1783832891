/*
 * Shows the local player's camp morale as a 0–1 slider in the main UI layer. It refreshes on show
 * and on each scene-info update event while visible.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 士气进度条
/// </summary>
public class WndHunteMoraleProgressBar : WndBase 
{
    TweenSliderValue _tweenSlider;
    Slider _expSlider;
    float _initPercent;//初始
    int _lastLv;
    HunteModel model;

    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.mainui;
        wndType = WndType.NoBg;
        model = ModelManager.Get<HunteModel>();
        // The handler is registered once in Init, so it also fires while the window is hidden.
        // ReceiveMorale therefore ignores events until the window is visible and built.
        IniteEvent();
    }

    protected override void InitUI()
    {
        _expSlider = GetComponent<Slider>("Slider");
    }

    protected override void OnShow()
    {
        UpdateMorale();
    }

    void IniteEvent()
    {
        EventManager.Regist(EventEnum.OnHunteSceneInfoUpdate, ReceiveMorale);
    }

    private void ReceiveMorale(object obj)
    {
        if (!IsVisible || CachedGo == null)
        {
            return;
        }

        UpdateMorale();
    }

    private void UpdateMorale()
    {
        if(model.sceneInfo == null || RoleControl.SelfData == null)
        {
            // Without scene info or self data the bar is emptied rather than left at its old
            // value.
            _expSlider.value = 0;
            return;
        }

        bool is_red = RoleControl.SelfData._side == HunteUtil.Red_Camp;
        // Red players read red_morale and any other side reads blue_morale. Dividing by Max_Morale
        // and clamping turns half the maximum into 0.5, and any value above the maximum into 1.
        float percent = (is_red ? model.sceneInfo.red_morale : model.sceneInfo.blue_morale) / (float)HunteUtil.Max_Morale;
        percent = Mathf.Clamp01(percent);
        _expSlider.value = percent;
    }
}
