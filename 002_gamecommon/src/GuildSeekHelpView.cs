/*
 * List of GuildSeekHelpItem rows cloned from a template inside the grid, plus three
 * NormalToggleViews set to the normal and selected colours. UpdateView matches the rows to a list
 * of template ids. When there are more ids than rows it clones the missing rows and fills all of
 * them. Otherwise it fills the first rows and sets the rest inactive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;

public class GuildSeekHelpView : BaseSubView
{
    private List<NormalToggleView> _toggleList = new List<NormalToggleView>();
    private List<GuildSeekHelpItem> _itemList = new List<GuildSeekHelpItem>();

    private GameObject _itemGo;
    private GameObject _gridGo;

    protected override void InitView()
    {
        base.InitView();
        _itemGo = GetGameObject("contentScroll/grid/item");
        _gridGo = GetGameObject("contentScroll/grid");
        for (int i = 0; i < 3; i++)
        {
            NormalToggleView toggle = new NormalToggleView(OnToggleClickHandler);
            toggle.SetColor(GlobalDefine.Second_NormalColor, GlobalDefine.Second_SelectColor);
            _toggleList.Add(toggle);
        }
    }

    private void OnToggleClickHandler(NormalToggleView toggle)
    {

    }

    private void UpdateView()
    {
        List<int> fhList = new List<int>();
        // Example: with 2 rows and 5 ids, 3 rows are cloned and all 5 are filled; with 5 rows and
        // 2 ids, rows 0–1 are filled and rows 2–4 are set inactive.
        if (fhList.Count > _itemList.Count)
        {
            for (int i = _itemList.Count; i < fhList.Count; i++)
            {
                CreateItem();
            }
            for (int i = 0; i < fhList.Count; i++)
            {
                _itemList[i].SetTemplateId(fhList[i]);
            }
        }
        else
        {
            for (int i = 0; i < _itemList.Count; i++)
            {
                if (i < fhList.Count)
                {
                    _itemList[i].SetTemplateId(fhList[i]);
                }
                else
                {
                    _itemList[i].isActive = false;
                }
            }
        }
    }

    private GuildSeekHelpItem CreateItem()
    {
        // The clone is parented under _gridGo and appended to _itemList, which UpdateView indexes
        // in step with the id list.
        GameObject go = UGUITools.AddChild(_gridGo, _itemGo);
        GuildSeekHelpItem pItem = new GuildSeekHelpItem();
        pItem.gameObject = go;
        _itemList.Add(pItem);
        return pItem;
    }
}
