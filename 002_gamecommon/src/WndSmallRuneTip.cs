/*
 * Shows a small rune tooltip at a screen position. Show stores the config and position, then
 * refreshes at once if the window is open or sets IsVisible otherwise; InitUI and OnShow also call
 * UpdateView. UpdateView loads the icon asynchronously, fills the name, quality color and item
 * description, and places the body at the stored point. Any mouse-down outside the body hides the
 * window.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndSmallRuneTip : WndBase
{
    private ConfigRune _config;

    private GameObject _tipBody;

    private Image _iconImg;
    private Text _iconName;

    private Text _descript;

    private Vector2 _mousePos;


    public override void Init()
    {
        base.Init();

    }

    protected override void InitUI()
    {
        base.InitUI();
        _tipBody = UGUITools.Find(_go, "tipBody");

        _iconImg = Util.GetComponent<Image>(_tipBody, "itemrune/icon");
        _iconName = Util.GetComponent<Text>(_tipBody, "iconName");
        _descript = Util.GetComponent<Text>(_tipBody, "descript");

        UpdateView();
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }

    public void Show(ConfigRune config, Vector2 mousePos)
    {
        _config = config;
        _mousePos = mousePos;

        // When already visible, the content is redrawn here. Otherwise only IsVisible changes and
        // the redraw is left to InitUI or OnShow.
        if (IsVisible)
        {
            UpdateView();
        }
        else
        {
            IsVisible = true;
        }
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClickDownHandler);
    }

    private void OnMouseClickDownHandler(object obj)
    {
        if (null == _tipBody)
        {
            return;
        }

        // Tests the current pointer against the body through the UI camera; a click inside the
        // body keeps the tip open.
        bool containPointer = RectTransformUtility.RectangleContainsScreenPoint(_tipBody.GetComponent<RectTransform>(), Input.mousePosition, Main.Instance.UICamera);
        if (containPointer)
        {
            return;
        }
        IsVisible = false;
    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseClickDownHandler);
    }

    private void UpdateView()
    {
        // The icon sprite is set in the load callback, so it may appear after the name and
        // description.
        ResourceManager.LoadAsset(_config.Icon, delegate(UnityEngine.Object obj, string p)
        {
            UGUITools.SetSprite(_iconImg, obj as Sprite);
        }, "");

        _iconName.text = _config.Name;
        _iconName.color = RuneUtil.GetTextColorByRuneQuality(_config.Quality);

        ConfigItemconsume configitemConsume = ConfigManager.GetConfig<ConfigItemconsume>(_config.ItemId);
        _descript.text = configitemConsume.Descript;

        CalculateBodyPosition();
    }

    /// <summary>
    /// 计算
    /// </summary>
    private void CalculateBodyPosition()
    {
        Vector3 uiPos = PositionUtil.ScreenPos2UIPos(_mousePos);
        // Subtracts half the UI size from the UI position to get an anchored position measured
        // from the centre. A point at half the UI width and half the UI height becomes (0, 0).
        float posX = uiPos.x - GlobalDefine.UI_WIDTH / 2f;
        float posY = uiPos.y - GlobalDefine.UI_HEIGHT / 2f;
       _tipBody.GetComponent<RectTransform>().anchoredPosition = new Vector2(posX , posY);
    }
}
