/*
 * Shows one task's title in an item that has button behavior attached; assigning Info redraws it
 * at once.
 */
using UnityEngine;
using UnityEngine.UI;
public class ChatExtentionTaskItemView : BaseItemView
{
    private Text _text;
    private TaskItemInfo _taskInfo;

    public ChatExtentionTaskItemView(GameObject go):base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
        UIButton.Get(this._go);
        _text = this.GetComponent<Text>("Text");
    }

    public TaskItemInfo Info
    {
        get{
            return _taskInfo;
        }

        set{
            _taskInfo = value;
            UpdateView();
        }
    }

    private void UpdateView()
    {
        if (_text != null)
        {
            // The title is read through taskTemplate, so Info must be set to a non-null task
            // whenever the text exists.
            _text.text = _taskInfo.taskTemplate.Title;
        }
    }
}
