/*
 * Builds the menu buttons of an item tip as a vertical column, from menu types that a subclass
 * requests. UpdateMenus calls the subclass's ShowMenus, which adds types through AddMenuOption.
 * LayoutMenus then sorts those types, gets a configured button for each through GetMenu, and sizes
 * the column. ResetMenus runs on both show and hide: it closes the shown buttons and pools them
 * for reuse, but the optional More button is one fixed instance that is kept out of the pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public abstract class ViewItemtipWithMenu : ViewItemTipBase
{
    private List<ItemMenuType> _menuTypes;
    private List<ItemMenu> _allMenus;
    private List<ItemMenu> _shownMenus;
    private ItemMenu _menuMore;
    private GameObject _menuTemplate;
    private GridLayoutGroup _menuGridY;
    private Dictionary<ItemMenuType, ItemMenu> _typeMenuDic;
    private Transform _menuParentX;
    private Transform _menuParentY;
    /// <summary>
    /// Cleared on hide; OnMenu calls it after the shared menu handler.
    /// </summary>
    public Action<ItemMenu> _postClickMenu;

    protected abstract void ShowMenus();

    protected abstract void ConfigMenu(ItemMenu menu, ItemMenuType type);

    protected override void OnInit()
    {
        base.OnInit();
        this._menuTypes = new List<ItemMenuType>();
        this._allMenus = new List<ItemMenu>();
        this._shownMenus = new List<ItemMenu>();
        this._menuTemplate = Find("menuTemplate");
        this._menuParentX = Find("menusX").transform;
        this._menuParentY = Find("menusY").transform;
        this._menuGridY = _menuParentY.GetComponent<GridLayoutGroup>();
        this._typeMenuDic = new Dictionary<ItemMenuType, ItemMenu>();
        // The More button is optional; without it _menuMore stays null.
        var obj = Find("menuMore");
        if (null != obj)
        {
            obj.SetActive(false);
            this._menuMore = new ItemMenu(obj);
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        this._postClickMenu = null;
        this.ResetMenus();
    }

    protected override void OnShow()
    {
        this.ResetMenus();
        base.OnShow();
    }

    protected override void UpdateState()
    {
        base.UpdateState();
    }

    protected override void UpdateMenus()
    {
        this.ShowMenus();
        this.LayoutMenus();
    }

    /// <summary>
    /// Read only by LayoutMenus, so it must be set before UpdateMenus to take effect.
    /// </summary>
    private bool _isShowMenus = true;

    public void SetMenusShowState(bool show = true)
    {
        this._isShowMenus = show;
    }

    private void ResetMenus()
    {
        for (int i = 0; i < this._shownMenus.Count; i++)
        {
            this._shownMenus[i].OnClose();
        }
        // Closed buttons, except the fixed More button, return to _allMenus for reuse by GetMenu
        // instead of being destroyed.
        this._allMenus.AddRange(this._shownMenus);
        this._allMenus.Remove(this._menuMore);
        this._shownMenus.Clear();
        this._menuParentY.gameObject.SetActive(false);
        if (null != this._menuTypes)
        {
            this._menuTypes.Clear();
        }
    }

    protected void AddMenuOption(ItemMenuType op)
    {
        // A type is accepted only if all its bits are in menuOption: with menuOption A|B, A passes
        // but A|C fails, since A|C & (A|B) is A. Duplicates are ignored.
        if (ItemMenuType.None == this.menuOption || ItemMenuType.None == op) { return; }
        if (null != this._menuTypes && op == (op & this.menuOption) && !this._menuTypes.Contains(op))
        {
            this._menuTypes.Add(op);
        }
    }

    private Vector2 _menuBgSize = new Vector2(165f, 56f);

    private void LayoutMenus()
    {
        // The tip height grows by 10 even when there are no menus.
        this._height += 10f;
        if (_menuTypes.Count <= 0)
        {
            return;
        }

        SetY(_menuParentY as RectTransform, 0);
        // Buttons appear in the order of the enum values, not in the order they were added.
        this._menuTypes.Sort();
        for (int i = 0; i < this._menuTypes.Count; i++)
        {
            var menu = this.GetMenu(this._menuTypes[i]);
            this._shownMenus.Add(menu);
            menu.SetParent(_menuParentY);
        }

        // Column height is one cell plus spacing per button, plus 10: with cell height 50 and
        // spacing 6, three buttons give 56*3+10 = 178. The width stays 165.
        this._menuBgSize.y = (this._menuGridY.cellSize.y + this._menuGridY.spacing.y) * this._shownMenus.Count + 10;
        (this._menuParentY as RectTransform).sizeDelta = _menuBgSize;
        this._menuParentY.gameObject.SetActive(this._shownMenus.Count > 0 && _isShowMenus);
    }

    public ItemMenu GetMenuEx(ItemMenuType type)
    {
        if (this._typeMenuDic.ContainsKey(type))
        {
            return this._typeMenuDic[type];
        }
        return null;
    }

    private ItemMenu GetMenu(ItemMenuType type)
    {
        ItemMenu menu = null;
        if (ItemMenuType.More == type)
        {
            menu = this._menuMore;
        }
        else if (this._allMenus.Count > 0)
        {
            // Reuses the most recently pooled button before cloning a new one from the template.
            menu = this._allMenus[this._allMenus.Count - 1];
            this._allMenus.RemoveAt(this._allMenus.Count - 1);
        }
        else
        {
            menu = new ItemMenu(UGUITools.AddChild(this.CachedGo, this._menuTemplate));
        }

        this.ConfigMenu(menu, type);
        if (ItemMenuType.More == type)
        {
            // The More button is always configured first and then given state false.
            menu.SetState(false);
        }

        // Entries are overwritten, not removed, so GetMenuEx returns the button last assigned to
        // that type.
        if (this._typeMenuDic.ContainsKey(type))
        {
            this._typeMenuDic[type] = menu;
        }
        else
        {
            this._typeMenuDic.Add(type, menu);
        }
        return menu;
    }

    protected virtual void OnMenu(ItemMenu m)
    {
        // If the handler hides this tip, OnHide clears _postClickMenu; the local copy still gets
        // called.
        var tempAction = this._postClickMenu;
        ItemTipMenuHandler.OnItemTipMenu(m, null);
        if (null != tempAction)
        {
            tempAction(m);
        }
    }
}
