/*
 * Window for writing a love confession, made of two sub-views that receive this window:
 * ShowLoveView for the message and ReceviewListView for choosing its receiver. They reach each
 * other through the recevieListPanel and showLovePanel properties.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndShowLove : WndBase
{
    GameObject _showLoveGo;
    GameObject _recevierListGo;

    ReceviewListView _receviePanel;
    ShowLoveView _showLovePanel;
    Image _maskImg;
    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _maskImg = GetComponent<Image>("showLovePanel/bg/mask");

        // Clicking the background mask hides the window.
        UIEventListener.Get(_maskImg.gameObject)._onClick = (ga) =>
        {
            IsVisible = false;
        };

        _showLoveGo = GetGameObject("showLovePanel");
        _showLovePanel = new ShowLoveView(_showLoveGo, this);

        _recevierListGo = GetGameObject("recevierListPanel");
        _receviePanel = new ReceviewListView(_recevierListGo, this);
    }
   
    public ReceviewListView recevieListPanel
    {
        get
        {
            return _receviePanel;
        }
    }
    public ShowLoveView showLovePanel
    {
        get
        {
            return _showLovePanel;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    protected override void OnHide()
    {
        // Hiding disposes the window. Both properties then return null until InitUI creates new
        // sub-views.
        base.OnHide();
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
        _receviePanel = null;
        _showLovePanel = null;
    }

}
