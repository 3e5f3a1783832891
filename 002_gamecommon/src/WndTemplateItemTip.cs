/*
 * An item tip window that shows a config item template through a ViewTemplateItemTip, held as _vt
 * and also assigned to the base class's _tip1. Each Show overload sets the template, menu option
 * and close option, either with explicit x/y or with automatic positioning. It then refreshes if
 * the window is already open, or makes the window visible so OnShow refreshes. Refresh hides and
 * re-shows _vt so the new values apply, positions the tip, and resets fakeQuality to -1, so a fake
 * quality lasts for one display. Click-to-close is suppressed while the gain-way window is open.
 */
using UnityEngine;
/// <summary>
///  这个指定了一类 tip ,都是直接创建，没有预设；
/// </summary>
public class WndTemplateItemTip :WndItemTipBase
{
    /// <summary>
    /// Callers set this just before Show; Refresh copies it to the view and then resets it.
    /// </summary>
    public int fakeQuality = -1;
    //前往途径，这个暂时应该是属于 2级窗口，但是放在第二级没有办法获取 类型参数
    //目前只考虑 模版，没有因为tip1是公用的，而引入接口
    private ViewTemplateItemTip _vt;

    ItemMenuType _menuOption;
    protected override string maskPath1
    {
        get
        {
            return "tip0/info/mask";
        }
    }

    protected override string maskPath3
    {
        get
        {
            return "tip0/info/menusY";
        }
    }

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        // The same view is stored in both fields, so base-class code and this class work on one
        // instance.
        _tip1 = _vt = new ViewTemplateItemTip();
        _tip1.showEquipAttr = true;
        _vt.IsVisible = false;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _vt.CachedGo = GetGameObject("tip0");
    }


    protected override void OnShow()
    {
        base.OnShow();
        Refresh();
    }

    void Refresh()
    {
        _vt.menuOption = _menuOption;

        if (_vt.IsVisible)
        {//因为外面可能会赋值，所以刷新先赋值，然后再将自己 show 出来，更新显示
            _vt.IsVisible = false;
        }

        // The value is copied before _vt is made visible, so the view shows it on this display.
        _vt.fakeQuality = this.fakeQuality;
        _vt.IsVisible = true;

        UpdatePos();

        //设置为 -1用于自动判断品质
        fakeQuality = -1;
    }

    protected override void OnHide()
    {
        base.OnHide();
        //更多途径关闭
        WndGainWay gainView = ViewManager.Get<WndGainWay>();
        // Hiding the tip also hides the gain-way window if it is open.
        if (gainView.IsVisible)
        {
            gainView.IsVisible = false;
        }

        _vt.IsVisible = false;

        // The menu option and fake quality are reset so the next Show starts from the defaults.
        _menuOption = ItemMenuType.None;

        fakeQuality = -1;
    }

    //只要我是开的，打公共面板的时候, 无论什么条件点击事件，我都不关
    //因为有时候我开的是更多途径窗口
    protected override bool CheckCloseByClick()
    {
        WndGainWay gainView = ViewManager.Get<WndGainWay>();
        if (gainView.IsVisible)
        {
            return false;
        }

        return base.CheckCloseByClick();
    }


    //点击的坐标，类型
    //如果是从背包等点击制服出来的tip，不需要获取服务端数据
    public void Show(int itemid,float x, float y,ItemMenuType menuOption = ItemMenuType.None,TipCloseOptions option = TipCloseOptions.Out)
    {
        ConfigItemBase template = ConfigManager.GetConfig<ConfigItemBase>(itemid);
        // An unknown id returns without showing anything.
        if (template == null)
        {
            return;
        }
        Show(template, x, y, menuOption, option);
    }

    //默认为坐标内部计算
    public void Show(int itemid, ItemMenuType menuOption = ItemMenuType.None, TipCloseOptions option = TipCloseOptions.Out)
    {
        ConfigItemBase template = ConfigManager.GetConfig<ConfigItemBase>(itemid);
        if (template == null)
        {
            return;
        }
        Show(template, menuOption, option);
    }

    public void Show(ConfigItemBase template,float x, float y, ItemMenuType menuOption = ItemMenuType.None, TipCloseOptions option = TipCloseOptions.Out)
    {
        // With automatic positioning off, the given _x and _y are used; the overload without
        // coordinates sets it back on.
        _autoAdaptPos = false;
        _menuOption = menuOption;
        _vt.SetTemplate(template);
        _x = x;
        _y = y;
        closeOptions = option;
        // An open window with a built object refreshes in place; otherwise becoming visible runs
        // OnShow and Refresh.
        if (IsVisible && null != CachedGo)
        {
            Refresh();
        }
        else
        {
            IsVisible = true;
        }
    }

    public void Show(ConfigItemBase template, ItemMenuType menuOption = ItemMenuType.None, TipCloseOptions option = TipCloseOptions.Out)
    {
        _autoAdaptPos = true;
        _menuOption = menuOption;
        _vt.SetTemplate(template);
        closeOptions = option;
        if (IsVisible && null != CachedGo)
        {
            Refresh();
        }
        else
        {
            IsVisible = true;
        }
    }
}
