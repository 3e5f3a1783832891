/*
 * Shows a tooltip with a fashion's attribute text, sizes its background to that text, and hides
 * itself when the mouse is pressed anywhere outside the background. Show registers the click-down
 * listener and Hide removes it, so the listener is active only while the tooltip is open.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class FashionAttriPanel
{
    GameObject _gameObject;
    Image _imgBg;
    Text _txtName;
    Text _txtAttr;

    float _nameHeight;
    string _content;

    public FashionAttriPanel(GameObject gameObject)
    {
        _gameObject = gameObject;
        InitView();
    }

    private void InitView()
    {
        _imgBg = GetComponent<Image>("container/imgBg");
        _txtName = GetComponent<Text>("container/txtName");
        _txtAttr = GetComponent<Text>("container/txtAttr");
        // The name height is measured once at creation; only the attribute text is measured again
        // on each Show.
        _nameHeight = _txtName.preferredHeight;
    }

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClickDown);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseClickDown);
    }

    public void Show(string content)
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }
        _content = content;
        UpdateView();
        AddEvent();
    }

    private void UpdateView()
    {
        _txtAttr.text = _content;

        float attrHeight = _txtAttr.preferredHeight;
        // Background height = name height + attribute text height + 20, so 30 and 60 give 110; the
        // current width is kept.
        float bgHeight = _nameHeight + attrHeight + 20;
        _imgBg.rectTransform.sizeDelta = new Vector2(_imgBg.rectTransform.rect.width,bgHeight);
    }

    private void OnMouseClickDown(object data)
    {
        if (_imgBg != null)
        {
            // Tests the mouse position against the background rect in the UI camera's screen
            // space; a press inside keeps the tooltip open.
            bool isContains =RectTransformUtility.RectangleContainsScreenPoint(_imgBg.rectTransform, Input.mousePosition,Main.Instance.UICamera);
            if (isContains)
            {
                return;
            }
            Hide();
        }
    }

	public void Hide()
	{
		if(_gameObject!=null)
		{
			_gameObject.SetActive(false);
		}

        RemoveEvent();
    }

	private T GetComponent<T>(string path) where T : Component
	{
	    return UGUITools.GetComponent<T>(_gameObject, path);
	}

	private GameObject GetGameObject(string path)
	{
	    return UGUITools.Find(_gameObject, path);
	}
    
}
