/*
 * Window offering two choices; each sends a newbie setting to NewbieGuideModel and then hides the
 * window, and hiding disposes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndNewbieSelector : WndBase
{
    Text _txt0;
    Text _txt1;
    GameObject _masterBtn;
    GameObject _newbieBtn;

    System.Action _closeCallback;

    protected override void InitUI()
    {
        base.InitUI();

        _txt0 = GetComponent<Text>("txt1");
        _txt1 = GetComponent<Text>("txt2");

        _txt0.text = LanguageManager.GetWord(18033);
        _txt1.text = LanguageManager.GetWord(18044);

        _masterBtn = GetGameObject("masterBtn");
        _newbieBtn = GetGameObject("newbieBtn");
        UIButton.Get(_masterBtn)._onClick = OnMasterBtnClick;
        UIButton.Get(_newbieBtn)._onClick = OnNewbieBtnClick;
    }


    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
    }

    void OnMasterBtnClick(GameObject go)
    {
        // The master choice sends 2 and runs the callback given to Show; the newbie choice below
        // sends 1 and never runs it.
        ModelManager.Get<NewbieGuideModel>().ReqSetNewbie(2);

        if(_closeCallback != null)
        {
            _closeCallback();
        }
        IsVisible = false;

    }

    void OnNewbieBtnClick(GameObject go)
    {
        ModelManager.Get<NewbieGuideModel>().ReqSetNewbie(1);

        IsVisible = false;

    }

    public void Show(System.Action closeCallback)
    {
        // The callback is stored before the window becomes visible, so it is already set when a
        // button can be clicked.
        _closeCallback = closeCallback;
        IsVisible = true;
    }

}
