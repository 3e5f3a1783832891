/*
 * Shows a top-layer text popup. ShowDesc stores the text and either makes the window visible or,
 * when it is already open, reapplies the text by calling OnShow. The popup closes on its close
 * button or on any OnMouseClickDown event; that event is registered in OnShow and removed in
 * OnHide.
 */
using BRIBETEC;
using UnityEngine;
using UnityEngine.UI;

public class WndDownDesc : WndBase {
    private Image _mask;
    private Image _npcContentImg;
    private Image _closeBtn;
    private Text _contentText;

    private string _showDescStr = "";

    public override void Init() {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }

    protected override void InitUI() {
        base.InitUI();
        _closeBtn = GetComponent<Image>("closeBtn");
        UIEventListener.Get(_closeBtn.gameObject)._onClick = CloseBtnClickHandler;

        _npcContentImg = GetComponent<Image>("npcContentBg");
        _contentText = GetComponent<Text>("contentText");
        _mask = GetComponent<Image>("mask");
    }

    protected override void OnShow() {
        base.OnShow();
        _contentText.text = _showDescStr;
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseDown);
    }

    protected override void OnHide() {
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseDown);
        base.OnHide();
    }

    void OnMouseClickDown(GameObject go) {
        IsVisible = false;
    }

    void CloseBtnClickHandler(GameObject go) {
        IsVisible = false;
    }

    /// <summary>
    /// With an open window and a cached object, the text updates in place rather than through a
    /// visibility change.
    /// </summary>
    public void ShowDesc(string desc) {
        _showDescStr = desc;
        if (IsVisible && null != CachedGo) {
            OnShow();
        }
        else {
            IsVisible = true;
        }
    }

    void OnMouseDown(object obj) {
        IsVisible = false;
    }
}
