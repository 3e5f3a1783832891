/*
 * Drives a sortable column header. Init records the text's default position, and the state
 * property repositions the text and shows a triangle whose rotation marks the sort direction.
 * UpdateState alternates between Increase and Decrease, starting from Increase, and ResetState
 * returns to None.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoftTextInfo
{
    public Text textView;
    public string defaultTxt;
    private SoftTextState _state;
    public Image triangle;
    private Vector3 _defaultPos;

    public SoftTextInfo()
    {

    }

    /// <summary>
    /// textView and defaultTxt must be set before Init, since the position captured here is the
    /// base for every later shift.
    /// </summary>
    public void Init()
    {
        textView.text = defaultTxt;
        _defaultPos = textView.rectTransform.anchoredPosition;
    }

    public SoftTextState state
    {
        get
        {
            return _state;
        }
        set
        {
            // Equal values return early, so UpdateText runs only on a change.
            if (_state == value)
            {
                return;
            }
            _state = value;
            UpdateText();
        }
    }

    public void UpdateState()
    {
        switch (_state)
        {
            case SoftTextState.None:
                state = SoftTextState.Increase;
                break;
            case SoftTextState.Increase:
                state = SoftTextState.Decrease;
                break;
            case SoftTextState.Decrease:
                state = SoftTextState.Increase;
                break;
        }
    }

    public void ResetState()
    {
        state = SoftTextState.None;
    }

    private void UpdateText()
    {
        if (textView == null)
        {
            return;
        }
        switch (_state)
        {
            case SoftTextState.None:
                textView.rectTransform.anchoredPosition = new Vector2(_defaultPos.x, _defaultPos.y);
                // triangle is used without a check, so it must be assigned whenever textView is.
                triangle.gameObject.SetActive(false);
                break;
            case SoftTextState.Increase:
                // Both sorted states move the text right by GuildUtil.TitleOffsetX to make room
                // for the triangle; they differ only in its rotation.
                textView.rectTransform.anchoredPosition = new Vector2(_defaultPos.x + GuildUtil.TitleOffsetX, _defaultPos.y);
                triangle.gameObject.SetActive(true);
                triangle.rectTransform.localRotation = new Quaternion(0, 0, 180, 1);
                break;
            case SoftTextState.Decrease:
                textView.rectTransform.anchoredPosition = new Vector2(_defaultPos.x + GuildUtil.TitleOffsetX, _defaultPos.y);
                triangle.gameObject.SetActive(true);
                triangle.rectTransform.localRotation = new Quaternion(0, 0, 0, 1);
                break;
        }
    }
}
