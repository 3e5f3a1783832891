/*
 * Copies or merges an EquipInfo, handing its two SyncMap members to SyncMapHelper and assigning
 * the nine scalar fields directly. Copy reproduces the source including null maps, while Merge
 * treats zero and null in the source as no change.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class EquipInfoHelper
{
	public static void Copy (EquipInfo dest, EquipInfo src) {
		dest.uid = src.uid;
		dest.quality = src.quality;
		// Reuses dest's existing map when present and creates one only if dest has none.
		if(src.baseattr != null){
			if (dest.baseattr == null) {
				dest.baseattr = new SyncMap();
			}
			SyncMapHelper.Copy(dest.baseattr, src.baseattr);
		}else{
			dest.baseattr = null;
		}
		if(src.extendattr != null){
			if (dest.extendattr == null) {
				dest.extendattr = new SyncMap();
			}
			SyncMapHelper.Copy(dest.extendattr, src.extendattr);
		}else{
			dest.extendattr = null;
		}
		dest.score = src.score;
		dest.bag_type = src.bag_type;
		dest.bag_index = src.bag_index;
		dest.model_id = src.model_id;
		dest.ban_sale_time = src.ban_sale_time;
		dest.suit_id = src.suit_id;
		dest.item_id = src.item_id;
	}

	/// <summary>
	/// Because zero means unset here, Merge cannot move an item to bag_index 0: a dest.bag_index of
	/// 7 with a src.bag_index of 0 stays 7. Use Copy when zeros must be applied.
	/// </summary>
	public static void Merge (EquipInfo dest, EquipInfo src) {
		if (src.uid != 0) {
			dest.uid = src.uid;
		}
		if (src.quality != 0) {
			dest.quality = src.quality;
		}
		if (src.baseattr != null) {
			if (dest.baseattr == null) {
				dest.baseattr = new SyncMap();
			}
			SyncMapHelper.Merge(dest.baseattr, src.baseattr);
		}
		if (src.extendattr != null) {
			if (dest.extendattr == null) {
				dest.extendattr = new SyncMap();
			}
			SyncMapHelper.Merge(dest.extendattr, src.extendattr);
		}
		if (src.score != 0) {
			dest.score = src.score;
		}
		if (src.bag_type != 0) {
			dest.bag_type = src.bag_type;
		}
		if (src.bag_index != 0) {
			dest.bag_index = src.bag_index;
		}
		if (src.model_id != 0) {
			dest.model_id = src.model_id;
		}
		if (src.ban_sale_time != 0) {
			dest.ban_sale_time = src.ban_sale_time;
		}
		if (src.suit_id != 0) {
			dest.suit_id = src.suit_id;
		}
		if (src.item_id != 0) {
			dest.item_id = src.item_id;
		}
	}
}
}
