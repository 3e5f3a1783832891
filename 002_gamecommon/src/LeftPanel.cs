/*
 * Builds and refreshes the scrollable column of announcement buttons and drives the right panel of
 * the announcement window. InitView must run first to find the scroll rect, grid and item
 * template. UpdateView picks the announcement or activity-preview list from SettingModel, reuses
 * pooled buttons, clones more from the template when needed and hides any surplus. It then selects
 * the first button, sends its config to the right panel and resizes the grid. Clicks move the
 * selection through ItemViewClickHandler.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LeftPanel
{
    private GameObject _go;
    private ScrollRect _scrollRect;
    private GameObject _gridGo;
    private GridLayoutGroup _grid;
    private GameObject _itemTemplate;
    private List<AnnoucementBtn> _itemViewList;

    private AnnoucementBtn _curSelectAnnoucementBtn;

    /// <summary>
    /// Looked up on every access through the window's righPanel field, so WndAnnouncement must be
    /// obtainable from ViewManager whenever this is read.
    /// </summary>
    private RightPanel rightPanel
    {
        get
        {
            return ViewManager.Get<WndAnnouncement>().righPanel;
        }
    }


    public void InitView(GameObject go)
    {
        _go = go;
        _scrollRect = UGUITools.GetComponent<ScrollRect>(_go, "scrollRect");
        _gridGo = UGUITools.Find(_go, "scrollRect/grid");
        _grid = UGUITools.GetComponent<GridLayoutGroup>(_go, "scrollRect/grid");
        _itemTemplate = UGUITools.Find(_go, "scrollRect/grid/itemTemplate");

        //注意，这个item永远不会Destory
        _itemViewList = new List<AnnoucementBtn>();
    }

    public void UpdateView(AnnouncementType type)
    {
        List<ConfigAnnouncement> configList;
        // Any type other than Announcement falls through to the activity-preview list.
        if (type == AnnouncementType.Announcement)
        {
            configList = ModelManager.Get<SettingModel>().AnnouncementConfigList;
        }
        else
        {
            configList = ModelManager.Get<SettingModel>().ActivePreConfigList;
        }

        int i;
        for (i = 0; i < configList.Count; i++)
        {
            // Buttons are reused by index. With 5 configs and 3 pooled buttons, buttons 0 to 2 get
            // new templates and 3 and 4 are created.
            if (i >= _itemViewList.Count)
            {
                CreateBtn(configList[i]);
            }
            else
            {
                var itemView = _itemViewList[i];
                // Reused buttons are deselected first, so an earlier selection does not stay
                // highlighted.
                itemView.Selected(false);
                itemView.Active = true;
                itemView.Template = configList[i];
            }
        }
        // With 2 configs and 4 buttons, buttons 2 and 3 are hidden but kept for later refreshes.
        if (configList.Count < _itemViewList.Count)
        {
            for (int j = configList.Count; j < _itemViewList.Count; j++)
            {
                _itemViewList[j].Active = false;
            }
        }

        // After every refresh the first button is selected and shown on the right. An empty list
        // selects nothing and hides the right panel.
        if (_itemViewList != null && configList.Count > 0)
        {
            _curSelectAnnoucementBtn = _itemViewList[0];
            _curSelectAnnoucementBtn.Selected(true);
            rightPanel.Template = _curSelectAnnoucementBtn.Template;
        }
        rightPanel.Active = configList.Count > 0;

        float height = 0;
        // The height is the cells plus the gaps between them plus 10. For example, a cell of 80,
        // spacing of 10 and 3 items give 240 + 20 + 10 = 270.
        height = _grid.cellSize.y * configList.Count
            + _grid.spacing.y * (configList.Count - 1)
            + 10;
        // Only the height changes; the grid keeps its current width.
        _gridGo.GetComponent<RectTransform>().sizeDelta = new Vector2(_gridGo.GetComponent<RectTransform>().rect.width, height);
    }

    private AnnoucementBtn CreateBtn(ConfigAnnouncement config)
    {
        var go = UGUITools.AddChild(_gridGo, _itemTemplate);
        var itemView = new AnnoucementBtn(go, _scrollRect);
        itemView.Template = config;
        // Every created button routes clicks to the same handler, which manages the single
        // selection.
        itemView.OnClick = new System.Action<BaseItemView>(ItemViewClickHandler);
        _itemViewList.Add(itemView);
        return itemView;
    }

    private void ItemViewClickHandler(BaseItemView itemView)
    {
        // The previous button is deselected before the new one, so only one shows the highlight.
        if (_curSelectAnnoucementBtn != null)
        {
            _curSelectAnnoucementBtn.Selected(false);
        }
        // Clicks come typed as BaseItemView; only AnnoucementBtn instances are registered here.
        _curSelectAnnoucementBtn = itemView as AnnoucementBtn;
        _curSelectAnnoucementBtn.Selected(true);
        rightPanel.Template = _curSelectAnnoucementBtn.Template;

    }
    public bool Active
    {
        get { return _go.activeSelf; }
        set { _go.SetActive(value); }
    }
}
