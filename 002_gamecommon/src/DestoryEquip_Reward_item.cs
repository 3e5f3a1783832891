/*
 * Shows one reward entry (an item template id and a count) as a list row in the equipment-destroy
 * window. SetData reads the equipment id currently picked in WndDestoryEquip, and uses it to
 * decide whether the row shows a rank badge and a description and whether it can be clicked.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class DestoryEquip_Reward_item : UIScrollItem
{
    private TemplateItemCell _cell;

    private ItemInfo _dynamicData;

    GameObject _descGo;

    public DestoryEquip_Reward_item(GameObject go) : base(go)
    {
        // The cell wraps the row's "CommonItemCell" child, and the "Text" child starts hidden
        // until SetData shows it.
        GameObject item = Search(go,"CommonItemCell");
        _cell = new TemplateItemCell();
        _cell.go = item;
        _descGo = Search(go, "Text");
        Util.SetActiveExt(_descGo, false);
    }

    #region 覆盖通用方法
    public override void SetData(System.Object data)
    {
        base.SetData(data);
        // The data must be a List<int> holding at least the template id at index 0 and the count
        // at index 1; any other object makes reward null, and indexing it then throws.
        List<int> reward = data as List<int>;
        _cell.templateId = reward[0];
        _cell.count = reward[1];
            int currEquipId = ViewManager.Get<WndDestoryEquip>().GetEquipId();
            ConfigItemequip temp = ConfigManager.GetConfig<ConfigItemequip>(currEquipId);
            if (ItemUtil.CheckIsEquip(reward[0], ItemEnum.All))
            {
                _cell.SetOperateState(0);
                _cell.alpha = 1f;
                // The rank shown is that of the equipment being destroyed, not that of the reward
                // item; when that equipment's config is found, the description is shown and clicks
                // on the cell are turned off.
                if (temp != null)
                {
                    _cell.SetRankVisible(true, temp.Rank);
                    Util.SetActiveExt(_descGo, true);
                    _cell.listener.enable = false;
                }
                else
                {
                    Util.SetActiveExt(_descGo, false);
                    _cell.listener.enable = true;
                }
            }
            else
            {
                _cell.alpha = 1f;
                Util.SetActiveExt(_descGo, false);
                _cell.listener.enable = true;
                _cell.SetRankVisible(false,0);
            }
    }

    public override void Dispose()
    {
        _cell.Dispose();
    }
    #endregion
}
