/*
 * Specializes the category button list for the auction view. Clicking a type button makes every
 * subtype under it visible and passes the type to the parent view. Subtype clicks go to the base
 * handling.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;

public class AuctionTypeBtnListNew : StallNewTypeBtnListView
{
    public AuctionTypeBtnListNew(int mallConfigId
        , Dictionary<int, List<int>> typeMap)
        : base(mallConfigId, typeMap)
    {
    
    }

    /// <summary>
    /// This handler ignores showChild and leaves the previously selected type button as it is,
    /// unlike the base handler.
    /// </summary>
    protected override void OnTypeBtnClickHandler(BaseTypeBtnItem item)
    {
        MarketTypeBtn typeItem = item as MarketTypeBtn;
        List<BaseTypeBtnItem> subItems = _subBtnsMap[(int)typeItem.data];
        for (int j = 0; j < subItems.Count; j++)
        {
            subItems[j].isActive = true;
        }

        _currentTypeBtn = typeItem;
        typeItem.isSelected = true;
        if (parentView != null)
        {
            // Only the root type is reported here. The subtype is reported when a subtype button
            // is clicked.
            parentView.SetRootType((int)typeItem.data);
        }
    }

    protected override void OnSubTypeBtnClickHandler(BaseTypeBtnItem item)
    {
        base.OnSubTypeBtnClickHandler(item);
    }

}
