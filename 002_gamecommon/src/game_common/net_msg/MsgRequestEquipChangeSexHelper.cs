/*
 * Copies or merges item_id and the nested ItemPos of a MsgRequestEquipChangeSex, handing the
 * ItemPos to ItemPosHelper. Copy nulls dest.src_item_pos when the source has none, while Merge
 * keeps dest's value and only creates one when the source provides it.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class MsgRequestEquipChangeSexHelper
{
	public static void Copy (MsgRequestEquipChangeSex dest, MsgRequestEquipChangeSex src) {
		dest.item_id = src.item_id;
		if(src.src_item_pos != null){
			if (dest.src_item_pos == null) {
				dest.src_item_pos = new ItemPos();
			}
			ItemPosHelper.Copy(dest.src_item_pos, src.src_item_pos);
		}else{
			dest.src_item_pos = null;
		}
	}

	public static void Merge (MsgRequestEquipChangeSex dest, MsgRequestEquipChangeSex src) {
		if (src.item_id != 0) {
			dest.item_id = src.item_id;
		}
		if (src.src_item_pos != null) {
			if (dest.src_item_pos == null) {
				dest.src_item_pos = new ItemPos();
			}
			ItemPosHelper.Merge(dest.src_item_pos, src.src_item_pos);
		}
	}
}
}
