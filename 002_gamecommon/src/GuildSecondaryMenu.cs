/*
 * Pop-up button menu built from a list of MenuBtnInfo entries. SetBtnList stores a shared data
 * object and the entries, rebuilds one GuildAssginBtn per entry from the hidden template, and
 * resizes the panel. A click runs the entry's callback with that data and then, unless notClose is
 * set, hides WndGuildBtnMenu. Clear drops the data, entries and selection but leaves the buttons
 * in place.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;

public class GuildSecondaryMenu : BaseSubView
{
    public Image backGround;
    public const float Offset = 13;
    private GameObject _gridGo;
    private GameObject _itemGo;
    private List<SelectableBtn> _btnList = new List<SelectableBtn>();
    private List<MenuBtnInfo> _infoList;

    private SelectableBtn _currentBtn;
    private object _data;

    public GuildSecondaryMenu(GameObject go = null)
        : base(go)
    {

    }

    protected override void InitView()
    {
        base.InitView();

        _gridGo = GetGameObject("menuObj/grid");
        _itemGo = GetGameObject("menuObj/grid/tempBtn");
        _itemGo.SetActive(false);
        backGround = GetComponent<Image>("menuObj/bg");
    }

    private void UpdateBtns()
    {
        _btnList.Clear();
        // The template child is skipped because new buttons are cloned from it. Every other child
        // is hidden at once, since Object.Destroy removes it only at the end of the frame.
        for (int i = _gridGo.transform.childCount - 1; i >= 0; i--)
        {
            GameObject child = _gridGo.transform.GetChild(i).gameObject;
            if (child == _itemGo) continue;
            child.SetActive(false);
            UnityEngine.Object.Destroy(child);
        }

        if (_infoList == null) return;

        for (int i = 0; i < _infoList.Count; i++)
        {
            GuildAssginBtn btn = CreateBtn();
            // Each button carries the same data object, and its lock state and label come from its
            // entry.
            btn.data = _data;
            btn.Text = _infoList[i].text;
            btn.IsLock = _infoList[i].IsLock;
            btn.clickCallBack = OnItemClickHandler;
            _btnList.Add(btn);
        }
    }

    public void SetBtnList(object data, List<MenuBtnInfo> infos)
    {
        _data = data;
        _infoList = infos;
        UpdateBtns();

        rectTransfrom.sizeDelta = GetRectTransformSize();
    }

    /// <summary>
    /// The height is a 26-unit gap plus one cell height per entry, e.g. 60-unit cells and 3 entries
    /// give 26 + 180 = 206; the width is unchanged.
    /// </summary>
    private Vector2 GetRectTransformSize()
    {
        //间隙26
        float height = 26 + _gridGo.GetComponent<GridLayoutGroup>().cellSize.y * _infoList.Count;
        return new Vector2(rectTransfrom.sizeDelta.x, height);
    }

    private GuildAssginBtn CreateBtn()
    {
        GameObject go = UGUITools.AddChild(_gridGo, _itemGo);

        return new GuildAssginBtn(go) { isActive = true };
    }

    public void Clear()
    {
        _currentBtn = null;
        _infoList = null;
        _data = null;
    }

    private void OnItemClickHandler(SelectableBtn btn)
    {
        // Clicking the already selected button again does nothing; otherwise the previous button
        // is deselected.
        if (_currentBtn == btn) return;

        if (_currentBtn != null)
        {
            _currentBtn.IsSelect = false;
        }

        _currentBtn = btn;

        // A button's position in _btnList is its entry index, because both lists are filled in the
        // same order.
        int index = _btnList.IndexOf(btn);
        // A click that maps to no entry, or to an entry without a callback, only closes the menu.
        if (index < 0 || index >= _infoList.Count || _infoList[index].clickCallBack == null)
        {
            UIManager.Instance.HideWnd<WndGuildBtnMenu>();
            return;
        }

        _infoList[index].clickCallBack(_data);

        if (!_infoList[index].notClose)
        {
            UIManager.Instance.HideWnd<WndGuildBtnMenu>();
        }
    }
}
