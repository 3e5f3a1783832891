/*
 * Rebuilds the two lists of an EquipSaveData from a source, deep-copying each EquipInfo and
 * EquipGridData into new objects through their helpers. Both methods clear the destination lists
 * first, so old entries are dropped.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class EquipSaveDataHelper
{
	public static void Copy (EquipSaveData dest, EquipSaveData src) {
		dest.equipinfos.Clear();
		List<EquipInfo>.Enumerator srcIter = src.equipinfos.GetEnumerator();
		EquipInfo copyValue;
		while (srcIter.MoveNext()) {
			// A fresh element for each entry keeps dest from sharing EquipInfo objects with src.
			copyValue = new EquipInfo();
			EquipInfoHelper.Copy(copyValue, srcIter.Current);
			dest.equipinfos.Add(copyValue);
		}
		dest.equipgriddata.Clear();
		List<EquipGridData>.Enumerator srcIter2 = src.equipgriddata.GetEnumerator();
		EquipGridData copyValue2;
		while (srcIter2.MoveNext()) {
			copyValue2 = new EquipGridData();
			EquipGridDataHelper.Copy(copyValue2, srcIter2.Current);
			dest.equipgriddata.Add(copyValue2);
		}
	}

	/// <summary>
	/// Unlike the per-field merges in the other helpers, this does the same as Copy: the lists are
	/// replaced wholesale, not combined item by item.
	/// </summary>
	public static void Merge (EquipSaveData dest, EquipSaveData src) {
		dest.equipinfos.Clear();
		List<EquipInfo>.Enumerator srcIter = src.equipinfos.GetEnumerator();
		EquipInfo copyValue;
		while (srcIter.MoveNext()) {
			copyValue = new EquipInfo();
			EquipInfoHelper.Copy(copyValue, srcIter.Current);
			dest.equipinfos.Add(copyValue);
		}
		dest.equipgriddata.Clear();
		List<EquipGridData>.Enumerator srcIter2 = src.equipgriddata.GetEnumerator();
		EquipGridData copyValue2;
		while (srcIter2.MoveNext()) {
			copyValue2 = new EquipGridData();
			EquipGridDataHelper.Copy(copyValue2, srcIter2.Current);
			dest.equipgriddata.Add(copyValue2);
		}
	}
}
}
