/*
 * Right-hand part of the role window. It finds the attribute panel under the given object, shows
 * it, builds a WndRoleAttriTab on it, and forwards refresh and hide calls to that tab.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using game_common.net_msg;

public class WndRoleRight
{
    private GameObject _go;

    private GameObject _atrriGo;

    /// <summary>
    /// Looked up from ViewManager on every access rather than stored.
    /// </summary>
    public WndRole wndRole { get { return ViewManager.Get<WndRole>(); } }

    private Toggle _attriBtn;

    private Toggle _infoBtn;

    private Toggle _settingBtn;

    private Text _attriText;

    private Text _infoText;

    private WndRoleAttriTab _wndAttri;

    public WndRoleRight(GameObject go)
    {
        this._go = go;
        InitView();
    }

    private void InitView()
    {
        _atrriGo = UGUITools.Find(_go, "attribute");
        _atrriGo.SetActive(true);
        _wndAttri = new WndRoleAttriTab(_atrriGo);
    }

    //属性Toggle
    private void AttriToggleClickHandler(bool isSelf)
    {
        // Showing attributes also turns on the role window's left panel and refreshes the tab; the
        // settings handler below turns both of them off.
        _atrriGo.SetActive(true);
        wndRole.roleLeft.Active = true;
        _wndAttri.UpdateView();
    }

    //设置Toggle
    private void SettingToggleClickHandler(bool isSelf)
    {
        _atrriGo.SetActive(false);
        wndRole.roleLeft.Active = false;
    }

    public void SetAttriVisible(bool visible)
    {
        _atrriGo.SetActive(visible);
    }

    public void UpdateAttriView()
    {
        _wndAttri.UpdateView();
    }

    public void UpdateView()
    {
        _wndAttri.UpdateView();
    }

    public void OnHide()
    {
        _wndAttri.OnHide();
    }

}
