/*
 * Shows a tooltip with a name, an icon and a description near a screen point. The text comes
 * either from strings the caller passes in or from the skill config chosen by a skill ID. Each
 * Show overload stores its input; an open tip redraws at once, and a closed one is opened, which
 * makes OnShow choose the config path when _skillId is nonzero. The layout fits the description to
 * its text, grows the background to match and places the tip above the point. A mouse click
 * outside the background closes the tip, and OnHide clears the stored input.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndSkillItemTip : WndBase
{
    private string _name = "";
    private string _content = "";
    private string _iconPath = "";
    private RectTransform _contianerRT;
    private Image _imgBg;
    private Image _imgIcon;
    private Text _txtName;
    private Text _txtDes;
    /// <summary>
    /// Extra background height added on top of the description and the icon.
    /// </summary>
    private float _offsetHeight = 120;
    private int _skillId = 0;
    /// <summary>
    /// Cached once in InitUI and used in every layout pass.
    /// </summary>
    private float _imgIconHeight;
    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _contianerRT = GetGameObject("tip0").GetComponent<RectTransform>();
        _imgBg = GetComponent<Image>("tip0/info/bg");
        _imgIcon = GetComponent<Image>("tip0/info/cell/icon");
        _txtName = GetComponent<Text>("tip0/info/name");
        _txtDes = GetComponent<Text>("tip0/info/descript");
        _imgIconHeight = _imgIcon.rectTransform.rect.height;
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClickDown);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // _skillId is zero after OnHide, so a skill ID given since then picks the config path.
        if (_skillId != 0)
        {
            UpdateView();
        }
        else
        {
            UpdateViewByDetailParam();
        }
    }

    public void Show( string name, string content,string iconPath,Vector2 pos)
    {
        _name =name;
        _content = content;
        _iconPath = iconPath;
        // pos is taken as a screen position, the same kind of value as Input.mousePosition in the
        // other overloads.
        _mousePos = pos;
        if (IsVisible)
        {
            UpdateViewByDetailParam();
        }
        else
        {
            IsVisible = true;
        }
    }

    public void Show( string name, string content,string iconPath)
    {
        _name =name;
        _content = content;
        _iconPath = iconPath;
        _mousePos = Input.mousePosition;
        if (IsVisible)
        {
            UpdateViewByDetailParam();
        }
        else
        {
            IsVisible = true;
        }
    }

    public void Show(string content, int skillId)
    {
        _content = content;
        _skillId = skillId;
        _mousePos = Input.mousePosition;
        if (IsVisible)
        {
            UpdateView();
        }
        else
        {
            IsVisible = true;
        }
    }

    private void UpdateViewByDetailParam()
    {
        _txtName.text ="<color=#13dfdd>" + _name + "</color>";
        // The icon loads asynchronously and is applied in the callback, after the text and layout
        // are already set.
        ResourceManager.LoadAsset("ui/skillicon",(obj,p) => { UGUITools.SetSprite(_imgIcon, obj as Sprite); }, _iconPath);
        _txtDes.text = _content;
        CaculateContainerWidthAndHeight();
    }

    private void UpdateView()
    {
        var config = ConfigManager.GetConfig<ConfigSkillconfig>(_skillId);
        // An unknown skill ID leaves whatever the tip showed before.
        if (config != null)
        {
            _txtName.text ="<color=#13dfdd>" + config.Name + "</color>";
            var iconName = config.IconName;
            ResourceManager.LoadAsset("ui/skillicon",
                (obj, p) => { UGUITools.SetSprite(_imgIcon, obj as Sprite); }, iconName);
            _txtDes.text = _content;
            CaculateContainerWidthAndHeight();
        }
    }

    private float _bgTotalHeight = 0f;

    private void CaculateContainerWidthAndHeight()
    {
        var width = _txtDes.rectTransform.rect.width;
        // Keeps the current width and sets the height to the text's preferred height, so long
        // descriptions grow downward.
        var height = _txtDes.preferredHeight;
        _txtDes.rectTransform.sizeDelta = new Vector2(width, height);
        var bgWidth = _imgBg.rectTransform.rect.width;
        // For example, text 80 high with an icon 64 high gives a background of 80 + 64 + 120 =
        // 264.
        _bgTotalHeight = height + _imgIconHeight+_offsetHeight;
        _imgBg.rectTransform.sizeDelta = new Vector2(bgWidth, _bgTotalHeight);
        var localPos =PositionUtil.ScreenPos2UIPos(_mousePos);
        // The converted point is shifted by half of UI_WIDTH and half of UI_HEIGHT before it is
        // used as the anchored position.
        var newPosX = localPos.x - GlobalDefine.UI_WIDTH / 2f;
        var newPosY = localPos.y - GlobalDefine.UI_HEIGHT / 2f;
        // Raises the tip by the background height plus the icon height, 264 + 64 = 328 in the
        // example, so it sits above the point.
        _contianerRT.anchoredPosition = new Vector2(newPosX, newPosY + _bgTotalHeight + _imgIconHeight);
    }

    private Vector2 _mousePos;

    private void OnMouseClickDown(object data)
    {
        // Skips the check while the background is not yet bound.
        if (_imgBg != null)
        {
            var containsIfInside = RectTransformUtility.RectangleContainsScreenPoint(_imgBg.rectTransform, Input.mousePosition, Main.Instance.UICamera);
            if (containsIfInside == true)
            {
                // Clicks inside the background leave the tip open.
                return;
            }
            IsVisible = false;
        }
    }
    
    protected override void OnHide()
    {
        base.OnHide();
        // Resetting _skillId makes the next plain-string Show use the detail path.
        _skillId = 0;
        _name = "";
        _content = "";
        _iconPath = "";
    }
}
