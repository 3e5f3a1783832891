/*
 * A level-range chooser for one activity. Each entry of the activity's LevelSelect becomes a
 * toggle labelled with a range around the player's level. The static activity2LevelDic remembers
 * the last choice per activity id, and SetInfo preselects that choice, or the last entry when the
 * stored value is not in the list. Selecting a toggle stores its value and reports (activity id,
 * value) through selectCallback. A mouse-down outside the panel hides it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class TeamTargetLevelView : BaseSubView {

    private List<NormalToggleView> _itemList = new List<NormalToggleView> ();
    private GameObject _itemGo;
    private GameObject _gridGo;
    private GridLayoutGroup _layout;
    private ConfigActivity _cfg;

    public Action<int,int> selectCallback;
    private NormalToggleView _current;

    protected override void InitView ()
    {
        base.InitView ();

        _itemGo = GetGameObject ("grid/item");
        _itemGo.gameObject.SetActive (false);
        _gridGo = GetGameObject ("grid");
        _layout = GetComponent<GridLayoutGroup> ("grid");
    }


    void ClearItems ()
    {
        for (int i = 0; i < _itemList.Count; i++)
        {           
            _itemList [i].isActive = false;
        }
    }

    /// <summary>
    /// Hides the panel when the activity has no level choices. Otherwise it reuses toggles, creates
    /// only the missing ones, and activates one toggle per entry.
    /// </summary>
    public void SetInfo(ConfigActivity currentAc)
    {
        _cfg = currentAc;
        if (currentAc.LevelSelect == null || currentAc.LevelSelect.Count == 0)
        {
            this.isActive = false;
            return;
        }
        ClearItems ();
        //***没有添加就添加，否则自动激活
        if (currentAc.LevelSelect.Count > _itemList.Count)
        {
            for (int i = _itemList.Count; i < currentAc.LevelSelect.Count; i++)
            {
                NormalToggleView item = new NormalToggleView(OnToggleClick);
                item.gameObject = UGUITools.AddChild (_gridGo, _itemGo);
                item.SetColor(GlobalDefine.Second_NormalColor, GlobalDefine.Second_SelectColor);
                _itemList.Add (item);
            }
        }

        for (int i = 0; i < currentAc.LevelSelect.Count; i++)
        {
            _itemList [i].value = GetBtnText (currentAc.LevelSelect [i], currentAc.MinLevel, currentAc.MaxLevel);

            _itemList [i].isActive = true;
        }


        // New activities start with a stored value of 0. If 0 is not in LevelSelect, IndexOf
        // returns -1 and the last entry is chosen.
        if (!activity2LevelDic.ContainsKey(_cfg.ID) && _cfg.LevelSelect != null && _cfg.LevelSelect.Count > 0)
        {
            activity2LevelDic.Add(_cfg.ID, 0);
        }

        int defaultIndex = _cfg.LevelSelect.IndexOf(activity2LevelDic[_cfg.ID]);
        if (defaultIndex == -1)
        {
            defaultIndex = _cfg.LevelSelect.Count - 1 ;
        }

        OnToggleClick(_itemList[defaultIndex]);


        UpdateHeight ();
    }

    private void UpdateHeight()
    {
        var cellHeight = _layout.cellSize.y + _layout.spacing.y;
        // Panel height is entry count times pitch plus padding on both sides: 3 entries with cell
        // 40, spacing 10 and padding 5 give 160.
        var targetHeight = cellHeight * _cfg.LevelSelect.Count + 2 * _layout.padding.top;
        UIUtil.SetHeight (rectTransfrom, targetHeight);
    }

    /// <summary>
    /// Clearing _current means the next SetInfo's preselect is not skipped as a click on the
    /// already-selected toggle.
    /// </summary>
    protected override void OnInvisible()
    {
        base.OnInvisible();
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnClick);
        selectCallback = null;
        _cfg = null;
        if (_current != null)
        {
            _current.IsOn = false;
            _current = null;
        }
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        EventManager.Regist(EventEnum.OnMouseClickDown, OnClick);
    }

    private void OnClick(object obj)
    {
        if (isActive && gameObject)
        {
            bool inLevelSelectView = RectTransformUtility.RectangleContainsScreenPoint(_rectTransform, Input.mousePosition, Main.Instance.UICamera);

            if (!inLevelSelectView)
            {
                isActive = inLevelSelectView;
            }
        }
    }

    /// <summary>
    /// A non-zero value gives the player's level plus and minus that value, clamped to the activity
    /// range: level 40, value 5, range 30–80 gives 35 and 45.
    /// </summary>
    string GetBtnText(int level,int minLevel,int maxLevel)
    {
        //***如果是0的情况打印的是与我等级相同
        if (level == 0)
        {
            return LanguageManager.GetWord (1002151);
        }

        var minValue = Mathf.Max (RoleControl.SelfData.SyncData.player.level - level, minLevel);
        var maxValue = Mathf.Min (RoleControl.SelfData.SyncData.player.level + level, maxLevel);

        return string.Format(LanguageManager.GetWord (1002152),minValue, maxValue);
    }

    /// <summary>
    /// Clicking the toggle that is already selected does nothing. Otherwise the selection moves,
    /// and the choice is saved for the activity before the callback runs.
    /// </summary>
    void OnToggleClick(NormalToggleView toggle)
    {
        if (toggle == _current)
        {
            return;
        }

        if (_current != null)
        {
            _current.IsOn = false;
        }
        _current = toggle;
        _current.IsOn = true;

        var index = _itemList.IndexOf (toggle);
        activity2LevelDic[_cfg.ID] = _cfg.LevelSelect[index];
        if (selectCallback != null )
        {
            if (index == -1)
            {
                return;
            }
            selectCallback (_cfg.ID, _cfg.LevelSelect[index]);
        }
    }

    /// <summary>
    /// Shared by every instance and lasts for the process. It maps an activity id to its last
    /// chosen LevelSelect value.
    /// </summary>
    public static Dictionary<int, int> activity2LevelDic = new Dictionary<int, int>();
}
