/*
 * A one-option tip dialog whose check mark sets WorldBossModel.FocusNotice. The close and confirm
 * buttons only hide it, and it is hidden again whenever its parent view shows.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WorldBossFocusTipPanel : BRIBETEC.UI.PanelBase
{
    private WorldBossModel _worldBossModel;
    private CheckMarkHelper _noticeCheckMark;
    private ButtonHelper _btnConfirm;

    public WorldBossFocusTipPanel(GameObject basePanel)
        : base(basePanel)
    {

    }

    protected override void Init()
    {
        base.Init();

        _worldBossModel = ModelManager.Get<WorldBossModel>();

        _basePanel.RaycastEnabled("bgs","mask");
        GameObject _btnClose = _basePanel.SearchIncludeChildren("CommonCloseBtn");
        _btnClose.RaycastEnabled();
        _btnClose.SetClickFunc(go =>
        {
            SetVisible(false);
        });

        #region 提示

        // The check mark starts unticked at Init, and its callback is the only place this panel
        // writes FocusNotice.
        _noticeCheckMark = new CheckMarkHelper(_basePanel.Search("focusTip"), isOn =>
        {
            // The value is inverted: ticking the box sets FocusNotice to false, and unticking sets
            // it to true.
            _worldBossModel.FocusNotice = !isOn;
        }) { IsOn = false };

        _btnConfirm = new ButtonHelper(_basePanel.Search("btnConfirm"));
        _btnConfirm.SetClickEvent(() =>
        {
            SetVisible(false);
        });
        #endregion
    }

    protected override void RegistEvents()
    {
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();

        // Keeps the tip hidden when the parent view opens; it shows only when made visible
        // explicitly.
        SetVisible(false);
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();

        // Releases the helpers built in Init.
        _btnConfirm.Dispose();
        _noticeCheckMark.Dispose();
    }
}
