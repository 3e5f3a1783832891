/*
 * Copies or merges a GodWeaponRecord's lv, skill, property and passiveskills into another record,
 * passing the contents of the two SyncMap fields to SyncMapHelper and creating an empty
 * destination map when one is needed.
 */
using ProtoBuf;
using XLua;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Helper to Copy and Merge objects.
	/// </summary>
	public class GodWeaponRecordHelper
	{
		public static void Copy(GodWeaponRecord dest, GodWeaponRecord src)
		{
			dest.lv = src.lv;
			dest.skill = src.skill;
			// A null source map makes the destination null too; otherwise an existing destination
			// map is kept and becomes the target of SyncMapHelper.Copy.
			if(src.property == null)
			{
				dest.property = null;
			}
			else
			{
				if(dest.property == null)
				{
					dest.property = new SyncMap();
				}
				SyncMapHelper.Copy(dest.property, src.property);
			}
			if(src.passiveskills == null)
			{
				dest.passiveskills = null;
			}
			else
			{
				if(dest.passiveskills == null)
				{
					dest.passiveskills = new SyncMap();
				}
				SyncMapHelper.Copy(dest.passiveskills, src.passiveskills);
			}
		}

		/// <summary>
		/// A zero or null value in src means "leave dest unchanged", so Merge can never reset lv or
		/// skill to 0 or remove a map.
		/// </summary>
		public static void Merge(GodWeaponRecord dest, GodWeaponRecord src)
		{
			if(src.lv != 0) dest.lv = src.lv;
			if(src.skill != 0) dest.skill = src.skill;
			if(src.property != null)
			{
				if(dest.property == null)
				{
					dest.property = new SyncMap();
				}
				SyncMapHelper.Merge(dest.property, src.property);
			}
			if(src.passiveskills != null)
			{
				if(dest.passiveskills == null)
				{
					dest.passiveskills = new SyncMap();
				}
				SyncMapHelper.Merge(dest.passiveskills, src.passiveskills);
			}
		}
	}
}
