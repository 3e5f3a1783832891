/// <summary>
/// Shared base for mount sub-panels: its constructor caches the bag model, the mount-equipment
/// model and bag room 1. RefreshView does nothing here.
/// </summary>
public class MountSubView : BaseSubView
{
    protected BagModel _bagModel;
    protected ItemRoom _itemRoom;
    protected MountEquipModel _mountEquipModel;

    public MountSubView()
    {
        _bagModel = ModelManager.Get<BagModel>();
        _mountEquipModel = ModelManager.Get<MountEquipModel>();
        _itemRoom = _bagModel.GetRoom(1);
    }

    public virtual void RefreshView()
    {
    }
}
