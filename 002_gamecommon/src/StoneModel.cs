/*
 * Holds the current inlay selection as static state. The chosen equipment is stored as a bag room
 * type and slot, not as an object. curEquip resolves it through BagModel on every read, so it
 * reflects later bag changes.
 */
using game_common.net_msg;

public class StoneModel : ModelBase
{
    public const int StoneHolesMax = 4;

    private static int _equipPartIndex = -1;
    private static int _equipHoldIndex = -1;
    private static int _equipTattooHoldIndex = -1;

    private static int _roomType;
    private static int _index;
	private static BagModel _bag;

    public static ItemEquipInfo curEquip
    {
        get
        {
			if (_bag == null)
			{
				_bag = ModelManager.Get<BagModel>();
            }

			// Returns null when the room is missing or the slot holds something that is not an
			// ItemEquipInfo.
			ItemRoom room = _bag.GetRoom(_roomType);
            if (room != null)
            {
                return room.GetItem(_index) as ItemEquipInfo;
            }
            return null;
        }
    }

	public static ConfigStonetype curStoneType { get; set; }

    public static int curEquipHoldIndex
    {
        set { _equipHoldIndex = value; }
        get { return _equipHoldIndex; }
    }

    public static int curEquipTattooHoldIndex
    {
        set { _equipTattooHoldIndex = value; }
        get { return _equipTattooHoldIndex; }
    }

    public static void SetCurInlayEquip(ItemEquipInfo equip, bool sendEvent = true)
    {
        if (equip == null)
        {
            _roomType = -1;
            _index = 0;
        }
        else
        {
            _roomType = equip.roomType;
            _index = equip.slot;
        }
    }

    public override void Init()
    {
        base.Init();
    }

    public override void ClearOnChangeRole()
    {        
        // A role change resets to room type 0 and slot 0, not the -1 used by
        // SetCurInlayEquip(null), and leaves the hole indexes unchanged.
        _roomType = 0;
        _index = 0;
        curStoneType = null;
    }
}
