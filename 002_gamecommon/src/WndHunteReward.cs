/*
 * Lists reward rows in a scroll view of HunteRewardItem, one row per entry in _cfgs, with at most
 * one row open at a time. Because rows are recycled, the open row is remembered as a config index
 * in _curSelectIndex. OnValueChange records each row's current index in _itemIndexes when it binds
 * the row, and OnClickItem reads that index to update the selection before refreshing the scroll.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using ProtoBuf;

/// <summary>
/// 狩猎战场 奖励界面
/// </summary>
public class WndHunteReward : WndBase 
{
    protected MonmentScrollView<HunteRewardItem> _scroll;
    List<ConfigBase> _cfgs;
    HunteRewardItem _curSelectItem;
    /// <summary>
    /// -1 means no row is open.
    /// </summary>
    int _curSelectIndex = -1;
    /// <summary>
    /// Maps each row object to the config index it was last bound to.
    /// </summary>
    Dictionary<HunteRewardItem, int> _itemIndexes = new Dictionary<HunteRewardItem, int>();

    public override void Init()
    {
        return;
    }

    protected override void  InitUI()
    {
        _scroll = new MonmentScrollView<HunteRewardItem>();
        _scroll.gameObject = GetGameObject("scroll");
        _scroll.itemGo = GetGameObject("scroll/item");
        _scroll.callBack = OnValueChange;

        var btn = UIButton.Get(GetGameObject("CommonCloseBtn"));
        btn._onClick = ClickClose;


    }


    void ClickClose(GameObject go)
    {
        this.IsVisible = false;
    }

    void OnValueChange(int index, HunteRewardItem item)
    {
        // Indexes past the end of the config list are logged and the row is left unbound.
        if (index >= _cfgs.Count)
        {
            Log.LogError("scroll error  index = " + index);
            return;
        }
        item.onClick = OnClickItem;
        _itemIndexes[item] = index;


        // Rows are recycled, so selection is restored by comparing with the remembered config index
        // rather than trusted from the row.
        if (index == _curSelectIndex)
        {
            _curSelectItem = item;
            item.Select(true);
        }
        else
        {
            if (item == _curSelectItem)
                _curSelectItem = null;
            item.Select(false);
        }

    }

    protected override void OnShow()
    {
        _scroll.Clear();
        _scroll.SetData(_cfgs.Count);

    }

    void OnClickItem(HunteRewardItem item)
    {
        // Clicking the open row toggles it, and once it closes nothing is selected.
        if (_curSelectItem == item)
        {
            _curSelectItem.Select(!_curSelectItem.isSelect);
            if (_curSelectItem.isSelect == false)
            {
                _curSelectItem = null;
                _curSelectIndex = -1;
            }
        }
        else
        {
            if (_curSelectItem != null)
            {
                _curSelectItem.Select(false);
                item.Select(true);
                _curSelectItem = item;
                // The clicked row must already have been bound by OnValueChange, or the dictionary
                // lookup throws.
                _curSelectIndex = _itemIndexes[item];
            }
            else
            {
                item.Select(true);
                _curSelectItem = item;
                _curSelectIndex = _itemIndexes[item];
            }
        }
        _scroll.Refresh(false);

    }

    public override void ClearOnChangeRole()
    {
        IsVisible = false;
    }

}
