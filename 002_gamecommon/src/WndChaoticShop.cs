/*
 * Hosts two sub-panels, inspire and efficiency, and shows at most one of them, chosen by a type
 * code. A code of 0 shows inspire, 1 shows efficiency, and any other value hides both.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using game_common.net_msg;

/// <summary>
/// 混乱秘境商店界面
/// </summary>
public class WndChaoticShop : WndBase
{
    private int _type = 1;

    private GameObject _goInspire;
    private GameObject _goEffic;

    private ChaoticInspireView _inspireView;

    private ChaoticEfficView _efficView;

    private Button _btnClose;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _btnClose = Util.GetComponent<Button>(_go, "btnClose");
        _btnClose.onClick.AddListener(ClosePanel);
        _goInspire = GetGameObject("inspire");
        _goEffic = GetGameObject("efficiency");

        _inspireView = new ChaoticInspireView();
        _efficView = new ChaoticEfficView();

        _inspireView.gameObject = _goInspire;
        _efficView.gameObject = _goEffic;

        _inspireView.isActive = false;
        _efficView.isActive = false;
    }

    public void Show(int type)
    {
        // The type is stored before the null check, so a call made before InitUI builds the
        // sub-views is replayed by OnShow.
        _type = type;
        if (_inspireView == null || _efficView == null)
        {
            return;
        }

        //每次显示前都要隐藏界面
        _inspireView.isActive = false;
        _efficView.isActive = false;
        switch (type)
        {
            case 0:
                _inspireView.isActive = true;
                break;
            case 1:
                _efficView.isActive = true;
                break;
            default:
                break;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        Show(_type);
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public void ClosePanel()
    {
        //记得重置为默认值
        _type = 1;
        // Resetting the type to 1 makes the next plain open show efficiency. Closing then shuts
        // the inspire sub-view and asks the tip window to rebuild its sort order.
        IsVisible = false;
        _inspireView.ClosePanel();
        ViewManager.Get<WndChaoticTip>().RebuildSortOrder();
    }

    /// <summary>
    /// 释放
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
    }
}
