/*
 * Copy sets both EquipExtendData fields from src, while Merge takes only nonzero source values, so
 * a source quality of 0 leaves dest.quality unchanged.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class EquipExtendDataHelper
{
	public static void Copy (EquipExtendData dest, EquipExtendData src) {
		dest.rate_value = src.rate_value;
		dest.quality = src.quality;
	}

	public static void Merge (EquipExtendData dest, EquipExtendData src) {
		if (src.rate_value != 0) {
			dest.rate_value = src.rate_value;
		}
		if (src.quality != 0) {
			dest.quality = src.quality;
		}
	}
}
}
