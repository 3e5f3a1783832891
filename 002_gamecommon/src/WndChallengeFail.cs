/*
 * Loss popup for a challenge. While visible it hides itself on any scene change. Tapping the mask
 * asks DungeonModel to leave the copy, runs the stored callback and hides the window, and the
 * upgrade button opens WndGuideII.
 */
using System;
using UnityEngine;

public class WndChallengeFail : WndBase 
{
    private Action _callBack;
    public void Show(Action callback)
    {
        this._callBack = callback;
        IsVisible = true;
    }
    protected override void InitUI()
	{
		base.InitUI();
        UIEventListener.Get(GetGameObject("mask"))._onClick = LeaveBtnClickHandler;
        UIButton.Get(GetGameObject("imgUpgrade"))._onClick = UpgradeBtnClickHandler;
	}

    protected override void OnShow()
    {
        base.OnShow();
        EventManager.Regist(EventEnum.onChangeScene, OnChangeScene);
    }

    private void OnChangeScene(object obj)
    {
        IsVisible = false;
    }

    /// <summary>
    /// Unregisters before base.OnHide, so the scene-change handler added in OnShow does not stay
    /// registered after the window hides.
    /// </summary>
    protected override void OnHide()
    {
        EventManager.UnRegist(EventEnum.onChangeScene, OnChangeScene);
        base.OnHide();
    }

    private void LeaveBtnClickHandler(GameObject go)
    {
        ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
        if (_callBack != null)
        {
            _callBack();
        }
        IsVisible = false;
    }

    private void UpgradeBtnClickHandler(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndGuideII>();
    }
}
