/*
 * Deep-copies or merges one EquipGridData, handing its three SyncMap members to SyncMapHelper and
 * its AttrInfo member to AttrInfoHelper. Copy mirrors the source exactly, including null members,
 * while Merge only adds to or updates the destination and never clears it. Nested objects already
 * present on dest are reused and filled in place rather than replaced.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class EquipGridDataHelper
{
	public static void Copy (EquipGridData dest, EquipGridData src) {
		dest.grid_index = src.grid_index;
		dest.strength_level = src.strength_level;
		// A missing dest map is created before copying into it, so an existing dest map object is
		// kept and refilled.
		if(src.stonelist != null){
			if (dest.stonelist == null) {
				dest.stonelist = new SyncMap();
			}
			SyncMapHelper.Copy(dest.stonelist, src.stonelist);
		}else{
			// A null source member makes the destination member null too, so after Copy dest
			// matches src even where a member is absent.
			dest.stonelist = null;
		}
		if(src.extendattrlist != null){
			if (dest.extendattrlist == null) {
				dest.extendattrlist = new SyncMap();
			}
			SyncMapHelper.Copy(dest.extendattrlist, src.extendattrlist);
		}else{
			dest.extendattrlist = null;
		}
		if(src.perfectattr != null){
			if (dest.perfectattr == null) {
				dest.perfectattr = new AttrInfo();
			}
			AttrInfoHelper.Copy(dest.perfectattr, src.perfectattr);
		}else{
			dest.perfectattr = null;
		}
		dest.stone_refine_exp = src.stone_refine_exp;
		dest.stone_refine_lvl = src.stone_refine_lvl;
		dest.zhuling_id = src.zhuling_id;
		dest.duanhun_id = src.duanhun_id;
		if(src.jadestonelist != null){
			if (dest.jadestonelist == null) {
				dest.jadestonelist = new SyncMap();
			}
			SyncMapHelper.Copy(dest.jadestonelist, src.jadestonelist);
		}else{
			dest.jadestonelist = null;
		}
	}

	/// <summary>
	/// Scalars are overwritten only when nonzero, and null source members are skipped, so a field
	/// reset to 0 or a map removed in src never reaches dest.
	/// </summary>
	public static void Merge (EquipGridData dest, EquipGridData src) {
		if (src.grid_index != 0) {
			dest.grid_index = src.grid_index;
		}
		if (src.strength_level != 0) {
			dest.strength_level = src.strength_level;
		}
		if (src.stonelist != null) {
			if (dest.stonelist == null) {
				dest.stonelist = new SyncMap();
			}
			SyncMapHelper.Merge(dest.stonelist, src.stonelist);
		}
		if (src.extendattrlist != null) {
			if (dest.extendattrlist == null) {
				dest.extendattrlist = new SyncMap();
			}
			SyncMapHelper.Merge(dest.extendattrlist, src.extendattrlist);
		}
		if (src.perfectattr != null) {
			if (dest.perfectattr == null) {
				dest.perfectattr = new AttrInfo();
			}
			// This merges attribute by attribute, so a perfectattr with only attr_value set
			// updates just that value on dest.
			AttrInfoHelper.Merge(dest.perfectattr, src.perfectattr);
		}
		if (src.stone_refine_exp != 0) {
			dest.stone_refine_exp = src.stone_refine_exp;
		}
		if (src.stone_refine_lvl != 0) {
			dest.stone_refine_lvl = src.stone_refine_lvl;
		}
		if (src.zhuling_id != 0) {
			dest.zhuling_id = src.zhuling_id;
		}
		if (src.duanhun_id != 0) {
			dest.duanhun_id = src.duanhun_id;
		}
		if (src.jadestonelist != null) {
			if (dest.jadestonelist == null) {
				dest.jadestonelist = new SyncMap();
			}
			SyncMapHelper.Merge(dest.jadestonelist, src.jadestonelist);
		}
	}
}
}
