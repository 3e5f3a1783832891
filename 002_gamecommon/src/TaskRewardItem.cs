/*
 * Reward entry in a scroll list: the constructor binds a TemplateItemCell to the entry's object,
 * and SetData casts each boxed int to the template id that cell shows.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 任务奖励Item
/// </summary>
public class TaskRewardItem:UIScrollItem
{
    private int _itemId;
    private TemplateItemCell _coreCell;

    public TaskRewardItem(GameObject go):base(go)
    {
        _coreCell = new TemplateItemCell();
        _coreCell.go = this.gameObject;
    }

    public override void SetData(object data)
    {
        base.SetData(data);
        _itemId = (int)data;
        _coreCell.templateId = _itemId;
    }

    public override void Dispose()
    {
        base.Dispose();
    }

    
}
