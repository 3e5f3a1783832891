/*
 * Hosts a PetDyeView built on the "qualityResetView" object, behind a close button that only hides
 * the window. InitUI registers two pet events to OnPetDataChange, and Dispose removes the same
 * pair before disposing the base window.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndDyePet : WndBase
{
    private Button _closeBtn;

    private PetDyeView _qrView;
    private GameObject _qrGo;
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
    }

    public override void Dispose()
    {
        // Removes the two registrations made in InitEvent before the base window is disposed.
        EventManager.UnRegist(EventEnum.OnPetModelSyncDataChange, OnPetDataChange);
        EventManager.UnRegist(EventEnum.OnPetDyeItemSelect, OnPetDataChange);
        base.Dispose();
    }

    public void OnPetDataChange(object objx)
    {
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(OnCloseClickHandler);

        _qrGo = GetGameObject("qualityResetView");
        _qrView = new PetDyeView(_qrGo);

        InitEvent();
    }

    protected override void OnShow()
    {
        base.OnShow();
     
    }

    protected override void OnHide()
    {
        base.OnHide();
       
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.OnPetModelSyncDataChange, OnPetDataChange);
        EventManager.Regist(EventEnum.OnPetDyeItemSelect, OnPetDataChange);
    }


    private void OnCloseClickHandler()
    {
        this.IsVisible = false;
    }
}
