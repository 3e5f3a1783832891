/*
 * A selectable list entry for one team activity target, shared as a base by other task items.
 * InitView finds and colours the label and wraps the item's own object in a toggle that starts
 * off; any toggle change hands this item to the callback set through callBack. SetInfo stores the
 * activity config and shows its name. It then either asks the team panel to add a target effect,
 * when TeamUtil reports the activity time as available, or destroys any effect object already
 * attached.
 */
using game_common.net_msg;
using System;
using UnityEngine;
using UnityEngine.UI;

public class BaseTeamTaskItem : BaseSubView
{
    protected Text _taskItemName;

    protected NormalToggleView _toggle;

    protected Action<BaseTeamTaskItem> _callBack;

    protected ConfigActivity _activeInfo;

    public string Name
    {
        get { return _gameObject.name; }
    }

    public ConfigActivity activeInfo
    {
        get { return _activeInfo; }
    }

    public bool isSelect
    {
        get { return _toggle.IsOn; }
        set
        {
            if (_toggle != null)
            {
                _toggle.IsOn = value;
            }
        }
    }

    public Action<BaseTeamTaskItem> callBack
    {
        set { _callBack = value; }
    }

    public GameObject effectGo;

    public BaseTeamTaskItem(GameObject go = null) : base(go) { }

    protected override void InitView()
    {
        base.InitView();
        _taskItemName = GetComponent<Text>("Text");
        _taskItemName.color = ColorUtil.Colors[8];
        // The toggle is built over the item's root object with OnValueChangeHandler as its change
        // handler, so the selection state lives in the toggle rather than in a field here.
        _toggle = new NormalToggleView(OnValueChangeHandler, _gameObject);
        _toggle.IsOn = false;
        _toggle.autoSelect = false;
    }

    public virtual void SetInfo(ConfigActivity info)
    {
        _activeInfo = info;
        _taskItemName.text = info.Name;

        // When the time is not available, an effect attached by an earlier SetInfo is removed.
        if (TeamUtil.CheckTimeIsAvailable(info))
        {
            ViewManager.Get<WndTeamPanel>().AddTargetEffect(this);
        }
        else
        {
            if (null != effectGo)
            {
                GameObject.Destroy(effectGo, 0f);
                // Clearing the reference stops a later unavailable call from destroying it twice.
                effectGo = null;
            }
        }
    }

    protected override void InitEvent() { base.InitEvent(); }

    private void OnValueChangeHandler(NormalToggleView toggle)
    {
        if (_callBack != null)
        {
            // Passing the item itself lets one handler serve every item in a list.
            _callBack(this);
        }
    }
}
