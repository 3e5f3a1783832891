/*
 * Copies or merges the five fields of an AttrInfo from one instance into another. Copy overwrites
 * every field, while Merge keeps the destination's value wherever the source holds zero.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class AttrInfoHelper
{
	public static void Copy (AttrInfo dest, AttrInfo src) {
		dest.attr_index = src.attr_index;
		dest.attr_id = src.attr_id;
		dest.attr_value = src.attr_value;
		dest.rand_id = src.rand_id;
		dest.attr_quality = src.attr_quality;
	}

	/// <summary>
	/// A zero in src leaves dest as it was, so a dest.attr_value of 5 merged with a src.attr_value
	/// of 0 stays 5.
	/// </summary>
	public static void Merge (AttrInfo dest, AttrInfo src) {
		if (src.attr_index != 0) {
			dest.attr_index = src.attr_index;
		}
		if (src.attr_id != 0) {
			dest.attr_id = src.attr_id;
		}
		if (src.attr_value != 0) {
			dest.attr_value = src.attr_value;
		}
		if (src.rand_id != 0) {
			dest.rand_id = src.rand_id;
		}
		if (src.attr_quality != 0) {
			dest.attr_quality = src.attr_quality;
		}
	}
}
}
