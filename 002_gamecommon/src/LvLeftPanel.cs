/*
 * Builds the left column of the level-boost tab, with one button per row of the level-promote main
 * config in a GridLayoutGroup. The grid's height is then set by hand. The first button starts
 * selected. A click on a different button selects it and asks the owning LvPanel to refresh the
 * right column with that button's level range.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LvLeftPanel
{
    private List<Btn_1_View> _btnList = new List<Btn_1_View>();


    private GameObject _go;
    private GameObject _gridGo;
    private GameObject _itemGo;
    private RectTransform _gridRT;
    private GridLayoutGroup _gridLayout;
    private Btn_1_View _curBtn;

    private LvPanel _lvPanel;

    public LvLeftPanel(GameObject go,LvPanel lvPanel)
    {
        _go = go;
        _lvPanel = lvPanel;
        InitView();
    }

    private void InitView()
    {
        _itemGo = UGUITools.Find(_go, "scrollRect/grid/itemTemplate");

        _gridGo = UGUITools.Find(_go, "scrollRect/grid");
        if (_gridGo != null)
        {
            _gridLayout = _gridGo.GetComponent<GridLayoutGroup>();
            _gridRT = _gridGo.GetComponent<RectTransform>();
        }
        List<ConfigLevelpromoteselfmain> levelPromoteConfigList = model.levelPromoteConfigList;
        for (int i = 0; i < levelPromoteConfigList.Count; i++)
        {
           CreateBtn(levelPromoteConfigList[i]);
        }

        // Requires at least one config row; an empty table throws at index 0.
        _curBtn = _btnList[0];
        _curBtn.Selected(true);
        // Runs during construction, so LvPanel must already have created its right panel.
        _lvPanel.UpdateRightPanel(_curBtn.Info.startLv, _curBtn.Info.endLv);
        float height = 0;
        // For example, padding top 10, cell height 80, 5 buttons and spacing 6 give 10 + 400 + 24
        // = 434. Bottom padding is not included.
        height = _gridLayout.padding.top + _gridLayout.cellSize.y * levelPromoteConfigList.Count + _gridLayout.spacing.y * (levelPromoteConfigList.Count - 1);
        UIUtil.SetHeight(_gridRT, height);
    }

    private Btn_1_View CreateBtn(ConfigLevelpromoteselfmain info)
    {
        GameObject go = UGUITools.AddChild(_gridGo, _itemGo);
        Btn_1_View view = new Btn_1_View(go);
        view.Info = info;
        view.OnClick = BtnClickHandler;
        _btnList.Add(view);
        return view;
    }

    private void BtnClickHandler(BaseItemView itemView)
    {
        Btn_1_View view = itemView as Btn_1_View;
        // Clicking the already-selected button returns early, so the right panel is not reloaded.
        if (_curBtn != null && _curBtn == view)
        {
            return;
        }
        if (_curBtn != null)
        {
            _curBtn.Selected(false);
        }
        _curBtn = view;
        _curBtn.Selected(true);
        _lvPanel.UpdateRightPanel(_curBtn.Info.startLv,_curBtn.Info.endLv);
    }

    private GuideIIModel model
    {
        get
        {
            return ModelManager.Get<GuideIIModel>();
        }
    }
}
