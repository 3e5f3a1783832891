/*
 * A target list whose first entry is a placeholder activity with ID 0, named from a language
 * config entry. Each selection is forwarded to the parent WndTeamTarget window as the activity id,
 * or 0 when the item has no activity.
 */
using UnityEngine;
using System.Collections.Generic;


//***这是目标任务
public class TeamTargetTaskView : BaseTeamTaskView
{
    public TeamTargetTaskView(GameObject go = null) : base(go)
    {
    }

    public WndTeamTarget parent;

    protected override List<ConfigBase> GetActivityList()
    {
		// Copies the base list, so inserting the extra entry leaves the base list unchanged.
		var _list = new List<ConfigBase>(base.GetActivityList());

        ConfigActivity item = new ConfigActivity() { ID = 0, Name = ConfigManager.GetConfig<ConfigLanguage>(4006).Descript };
        _list.Insert(0, item);
        return _list;
    }

    public override void OnShow()
    {
        base.OnShow();

        SetTargetId(_model.teamTargetInfo.targetId);
    }

    protected override void OnValueChangedCallBack(BaseTeamTaskItem item)
    {
        base.OnValueChangedCallBack(item);

        if(null == parent)
        {
            return;
        }

        parent.UpdateSelectTarget(item.activeInfo == null ? 0 : item.activeInfo.ID);
    }

    private void SetTargetId(int targetId)
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            var id = _itemList[i].activeInfo.ID;
        }
    }
}
