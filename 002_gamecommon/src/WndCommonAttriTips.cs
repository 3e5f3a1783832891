/*
 * Text tooltip with a title and a body; it appears near the mouse and closes on any click outside
 * its background. Show stores the strings and makes the window visible. OnShow sizes the body text
 * to its content, stretches the background height to fit, and positions the container from the
 * mouse position. The mouse-down handler is registered with the window's events and removed when
 * they are unregistered.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndCommonAttriTips : WndBase
{
    public override void Init()
    {
        base.Init();
    }

    private Image _imgBg;
    private Text _txtName;
    private Text _txtAttr;
    private RectTransform _containerRT;

    private string _title;
    private string _content;

    private float _nameHeight;

    protected override void InitUI()
    {
        base.InitUI();
        _imgBg = GetComponent<Image>("attriTips/container/imgBg");
        _txtName = GetComponent<Text>("attriTips/container/txtName");
        _txtAttr = GetComponent<Text>("attriTips/container/txtAttr");
        _containerRT = GetGameObject("attriTips/container").GetComponent<RectTransform>();

        // The title height is measured once, from the prefab's text, before any title is set.
        _nameHeight = _txtName.preferredHeight;
    }

    protected override void OnShow()
    {
        base.OnShow();

        UpdateView();
    }

    public void Show(string title, string content)
    {
        _title = title;
        _content = content;

        IsVisible = true;
    }

    private void UpdateView()
    {
        _txtName.text = _title;
        _txtAttr.text = _content;

        float width = _txtAttr.preferredWidth;
        UIUtil.SetWidth(_txtAttr.rectTransform, width);
        float height = _txtAttr.preferredHeight;
        UIUtil.SetHeight(_txtAttr.rectTransform, height);

        // For example, a title height of 30 and a body height of 100 give a background height of
        // 170; 40 is added on top.
        float totalHeight = _nameHeight + height + 40;

        Vector2 sizeDelta = new Vector2(_imgBg.rectTransform.rect.width, totalHeight);
        _imgBg.rectTransform.sizeDelta = sizeDelta;

        Vector3 pos = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
        // The mouse position is converted to UI space and shifted by half the UI size, so it
        // becomes relative to the screen centre; it is then raised by the tooltip height.
        pos.x = pos.x - GlobalDefine.UI_WIDTH / 2f;
        pos.y = pos.y - GlobalDefine.UI_HEIGHT / 2f;
        pos.y = pos.y + totalHeight;
        pos.z = 0;

        _containerRT.anchoredPosition3D = pos;
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClickDown);
    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseClickDown);
    }

    private void OnMouseClickDown(object data)
    {
        if (_imgBg != null)
        {
            // A click inside the background keeps the tooltip open; any other click hides it.
            bool contained = RectTransformUtility.RectangleContainsScreenPoint(_imgBg.rectTransform, Input.mousePosition, Main.Instance.UICamera);

            if (contained)
            {
                return;
            }

            IsVisible = false;
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
}
