/*
 * Binds one task row inside a category block: its title text, its highlight image, and a click
 * listener attached to the text object. Info stores the task and writes its SubTaskTitle. A click
 * raises OnClick, shows the highlight and broadcasts OnTaskDetailInfoUpdate with the task.
 * Selected switches the text color and the highlight, and height gives the parent the row size it
 * uses to size its collider.
 */
using UnityEngine.UI;
using UnityEngine;

public class TitleItemView
{
    private GameObject _go;
    private Text _titleText;
    private Image _selectedImage;
    private UIEventListener _listener;

    private TaskItemInfo _template;

    public System.Action<TitleItemView> OnClick;

    public TitleItemView(GameObject go)
    {
        _go = go;
        InitView();
    }

    private void InitView()
    {
        _titleText = UGUITools.GetComponent<Text>(_go, "titleText");
        // The listener is attached to the text object, so only clicks on the title text reach the
        // handler.
        _listener = _titleText.gameObject.AddComponent<UIEventListener>();

        _selectedImage = UGUITools.GetComponent<Image>(_go, "hightLight");

        _listener._onClick = TilteTextClickHandler;

    }

    public TaskItemInfo Info
    {
        get
        {
            return _template;
        }
        set
        {
            _template = value;

            // The text is set only once InitView has bound it, which the constructor does before
            // any caller can assign Info.
            if (null != _titleText)
            {
                _titleText.text = value.taskTemplate.SubTaskTitle;
            }
        }
    }

    private void TilteTextClickHandler(GameObject go)
    {
        // OnClick runs first, and the parent's handler already calls Selected(true) on this row.
        // The highlight is then shown and the detail-update event is sent with the stored task.
        if (OnClick != null)
        {
            OnClick(this);
        }
        _selectedImage.gameObject.SetActive(true);
        EventManager.Send(EventEnum.OnTaskDetailInfoUpdate, _template);
    }

    private ScrollRect scrollRect
    {
        get { return ViewManager.Get<WndTask>().scrollRect; }
    }

    /// <summary>
    /// 设置当然item的状态，选中或不选中
    /// </summary>
    /// <param name="value"></param>
    public void Selected(bool value)
    {
        // Selection swaps the text color between two palette entries and toggles the highlight
        // image.
        if (value)
        {
            _titleText.color = ColorUtil.Colors[(int)ColorType.Blue2];
        }
        else
        {
            _titleText.color = ColorUtil.Colors[(int)ColorType.Purple1];
        }
        _selectedImage.gameObject.SetActive(value);
    }

    public float height
    {
        // The row height is the highlight image's rect height. TaskTypeItemView multiplies it by
        // its active row count.
        get { return _selectedImage.rectTransform.rect.height; }
    }

    public bool Active
    {
        set
        {
            _go.SetActive(value);
        }
        get
        {
            return _go.activeSelf;
        }
    }
}
