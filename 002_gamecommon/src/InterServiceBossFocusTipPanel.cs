/*
 * Small tip panel with a notice checkbox and two ways to close it. The checkbox writes the inverse
 * of its state to the model's FocusNotice, and both the close button and the confirm button just
 * hide the panel. Whenever the owning view is shown, the panel is hidden again.
 */
using UnityEngine.Events;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class InterServiceBossFocusTipPanel : PanelBase {
    private InterServiceBossModel _interServiceBossModel;
    private CheckMarkHelper _noticeCheckMark;
    private ButtonHelper _btnConfirm;

    public InterServiceBossFocusTipPanel(UnityEngine.GameObject basePanel) : base(basePanel) { }

    protected override void Init() {
        base.Init();
        _interServiceBossModel = ModelManager.Get<InterServiceBossModel>();
        //遮罩
        _basePanel.RaycastEnabled("bgs", "mask");
        //关闭按钮
        var closeBtn = _basePanel.SearchIncludeChildren("CommonCloseBtn");
        closeBtn.RaycastEnabled();
        UIUtil.SetClickFunc(closeBtn, (_) => { SetVisible(false); });
        // Inverted mapping: ticking the box sets FocusNotice to false, and unticking it sets
        // FocusNotice to true.
        _noticeCheckMark = new CheckMarkHelper(_basePanel.Search("focusTip"), (isOn) => {
            _interServiceBossModel.FocusNotice = !isOn;
        }) {
            IsOn = false
        };
        _btnConfirm = new ButtonHelper(_basePanel.Search("btnConfirm"));
        _btnConfirm.SetClickEvent(() => { SetVisible(false); });
    }

    protected override void RegistEvents() {
    }

    protected override void OnShow() {
        base.OnShow();
    }

    protected override void OnHide() {
        base.OnHide();
    }

    public override void OnViewShow() {
        base.OnViewShow();
        // Keeps the tip hidden each time the parent view appears, so it must be made visible
        // separately afterwards.
        SetVisible(false);
    }

    public override void OnViewHide() {
        base.OnViewHide();
    }

    protected override void OnDispose() {
        base.OnDispose();
        _btnConfirm.Dispose();
        _noticeCheckMark.Dispose();
    }
}
