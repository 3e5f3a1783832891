/*
 * Shows a skip-battle countdown on the main UI layer. Each time it is shown, it reads a start
 * value from constant 50009 and registers a one-second timer that counts down and updates the
 * label. At zero, the label is swapped for a button that asks AsyncPVPModel to skip the battle.
 * OnHide unregisters the timer.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;

public class WndAsyncPVPSkip : WndBase
{
    private int _coutDown;
    private int _timerId;
    private AsyncPVPModel _model;
    private GameObject _goTxtPass;
    private Text _txtPass;
    private GameObject _goBtnPass;


    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.mainui;
        _model = ModelManager.Get<AsyncPVPModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _goTxtPass = GetGameObject("txtPass");
        _txtPass = _goTxtPass.GetComponent<Text>();
        _goBtnPass = GetGameObject("btnPass");
        UIButton.Get(_goBtnPass)._onClick = OnBtnPassClick;
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Moves the window to the first sibling slot, so other windows on the layer draw over it.
        _rectTransform.SetAsFirstSibling();
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(50009);
        _coutDown = (int)config.ConstValue;
        _txtPass.text = String.Format(LanguageManager.GetWord(1000133), _coutDown);
        // The timer id is kept so OnHide can unregister it.
        _timerId = TimerManager.Regist(1, OnCoutDownTimes, _coutDown);
        _goTxtPass.SetActive(true);
        _goBtnPass.SetActive(false);
    }

    void OnCoutDownTimes(int timerId)
    {
        --_coutDown;
        _txtPass.text = String.Format(LanguageManager.GetWord(1000133), _coutDown);


        // The button appears only when the count reaches exactly zero, and is re-enabled at that
        // moment after any earlier click.
        if (_coutDown == 0)
        {
            UIButton btn = UIButton.Get(_goBtnPass);
            btn.isGray = false;
            btn.enable = true;
            _goTxtPass.SetActive(false);
            _goBtnPass.SetActive(true);
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        TimerManager.UnRegist(_timerId);
    }

    void OnBtnPassClick(GameObject go)
    {
        UIButton btn = UIButton.Get(go);
        // The button is grayed and disabled right after a click, so the skip request is sent only
        // once per countdown.
        btn.isGray = true;
        btn.enable = false;
        _model.RequestMsgArenaSkipBattle();
    }
}
