/*
 * Copies or merges the two SyncMap members of an EquipSyncData through SyncMapHelper. Copy nulls a
 * destination map when the source map is null, while Merge leaves it alone and creates a
 * destination map only when the source has one to merge in.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class EquipSyncDataHelper
{
	public static void Copy (EquipSyncData dest, EquipSyncData src) {
		// An existing dest map is reused.
		if(src.equipinfos != null){
			if (dest.equipinfos == null) {
				dest.equipinfos = new SyncMap();
			}
			SyncMapHelper.Copy(dest.equipinfos, src.equipinfos);
		}else{
			dest.equipinfos = null;
		}
		if(src.equipgriddata != null){
			if (dest.equipgriddata == null) {
				dest.equipgriddata = new SyncMap();
			}
			SyncMapHelper.Copy(dest.equipgriddata, src.equipgriddata);
		}else{
			dest.equipgriddata = null;
		}
	}

	public static void Merge (EquipSyncData dest, EquipSyncData src) {
		if (src.equipinfos != null) {
			if (dest.equipinfos == null) {
				dest.equipinfos = new SyncMap();
			}
			SyncMapHelper.Merge(dest.equipinfos, src.equipinfos);
		}
		if (src.equipgriddata != null) {
			if (dest.equipgriddata == null) {
				dest.equipgriddata = new SyncMap();
			}
			SyncMapHelper.Merge(dest.equipgriddata, src.equipgriddata);
		}
	}
}
}
