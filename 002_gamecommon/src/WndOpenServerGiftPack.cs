/*
 * Shows the item rewards and priced title of an open-server gift pack, looked up by id in
 * ConfigOpenserverproduct. Show loads the config and either redraws the open window at once or
 * makes it visible so that OnShow refreshes it. Refresh fills a pool of item cells cloned from a
 * template under the items node, reusing earlier cells and hiding leftovers. OnHide drops the id
 * and config.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndOpenServerGiftPack : WndBase
{
    GameObject _cellgo;
    GameObject _cellParent;
    Text _txtTitle;

    int _id;

    ConfigOpenserverproduct _cfg;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    public void Show(int id)
    {
        _id = id;
        _cfg = ConfigManager.GetConfig<ConfigOpenserverproduct>(_id);
        // If the window is already open with a built transform, the contents are redrawn directly
        // instead of reopening it.
        if (IsVisible && null != CachedTramsform)
        {
            Refresh();
        }
        else
        {
            IsVisible = true;
        }
    }

    List<TemplateItemCell> _cells = new List<TemplateItemCell>();

    protected override void InitUI()
    {
        base.InitUI();
        _cellgo = GetGameObject("CommonItemCell");
        _cellParent = GetGameObject("items");
        var go = GetGameObject("btnOK");
        if (null != go)
        {
            go.SetActive(false);
            UIButton c = UIButton.Get(go);
            c._onClick = OnClickOK;
        }
        GetComponent<Button>("CommonCloseBtn").onClick.AddListener(() =>
        {
            IsVisible = false;
        });
        _txtTitle = GetComponent<Text>("titleText");
    }

    protected override void OnShow()
    {
        Refresh();
    }

    void Refresh()
    {
        // i carries over from the fill loop into the hide loop, and with no config cnt stays 0, so
        // every pooled cell is hidden. E.g. with 5 pooled cells and 2 items, cells 2 to 4 are
        // hidden.
        int i = 0, cnt = 0;
        if (null != _cfg)
        {
            cnt += _cfg.ItemList.Count;
            for (; i < cnt; ++i)
            {
                TemplateItemCell cell = null;
                if (i < _cells.Count)
                {
                    cell = _cells[i];
                }
                else
                {
                    cell = new TemplateItemCell();
                    cell.go = UGUITools.AddChild(_cellParent, _cellgo);
                    _cells.Add(cell);
                }
                _cells[i].go.SetActive(true);
                List<int> t = _cfg.ItemList[i];
                // Each ItemList entry is read as [templateId, count]; a missing value becomes 0.
                _cells[i].templateId = (t.Count > 0) ? t[0] : 0;
                _cells[i].count = (t.Count > 1) ? t[1] : 0;
            }
        }
        while (i < _cells.Count)
        {
            _cells[i].go.SetActive(false);
            ++i;
        }
        if (null == _cfg)
        {
            _txtTitle.text = string.Empty;
        }
        else
        {
            // The title comes from the config's DescID word, formatted with the pack price.
            _txtTitle.text = LanguageManager.GetWord(_cfg.DescID, _cfg.Price);
        }
    }

    protected override void OnHide()
    {
        _id = 0;
        _cfg = null;
    }

    public override void Dispose()
    {
        base.Dispose();
        _cells.Clear();
    }

    void OnClickOK(GameObject go)
    {
    }
}
