/*
 * A task item for the join-team list that adds a waiting icon and second-style toggle colours to
 * the base item. SetColor restyles the label.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class JoinTeamTaskItem : BaseTeamTaskItem
{
    private GameObject _waitIcon;
    public bool IsWaiting
    {
        // activeInHierarchy reports false when a parent is inactive, even if the icon itself was
        // set active.
        get { return _waitIcon.activeInHierarchy; }
        set { _waitIcon.SetActive(value); }
    }

    public JoinTeamTaskItem(GameObject go) : base(go) { }

    protected override void InitView()
    {
        base.InitView();
        _waitIcon = GetGameObject("waitIcon");
        _toggle.SetColor(GlobalDefine.Second_NormalColor, GlobalDefine.Second_SelectColor);
    }

    /// <summary>
    /// SetInfo must run first, because the name is reread from _activeInfo. Brown text gets size 28
    /// and any other colour gets size 26.
    /// </summary>
    public void SetColor(Color color)
    {
        _taskItemName.color = color;
        _taskItemName.text = _activeInfo.Name;
        if (color == GlobalDefine.COLOR_BROWN)
        {
            _taskItemName.fontSize = 28;
        }
        else
        {
            _taskItemName.fontSize = 26;
        }
    }
}
