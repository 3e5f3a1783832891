/*
 * Base for pet sub-views: the constructor looks up the pet logic, bag and pet equipment models and
 * the bag room once, and subclasses override RefreshView to redraw.
 */
using UnityEngine;

public class PetNewSubView : BaseSubView
{
    protected PetNewLogicMain  _logicMain;
    protected BagModel         _bagModel;
    protected ItemRoom         _itemRoom;
    protected PetEquipModel    _petEquipModel;
    public PetNewSubView()
    {
        _logicMain = ModelManager.Get<PetNewLogicMain>();
        _bagModel = ModelManager.Get<BagModel>();
        _petEquipModel = ModelManager.Get<PetEquipModel>();
        _itemRoom = _bagModel.GetRoom(ModelConst.Room_Type_Bag);
    }

    /// <summary>
    /// 刷新显示
    /// </summary>
    public virtual void RefreshView()
    {

    }

}
