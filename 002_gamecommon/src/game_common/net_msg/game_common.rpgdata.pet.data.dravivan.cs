/*
 * Copy and merge helpers for mythical creature state: one creature's levels, counts and
 * enchant-progress map, and a container holding a map of creature data. Copy mirrors the source,
 * including a null map, while Merge takes only non-default values.
 */
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public class MythicalCreatureOneDataHelper
	{
		public static void Copy(MythicalCreatureOneData dest, MythicalCreatureOneData src)
		{
			dest.star_level = src.star_level;
			dest.strength_level = src.strength_level;
			dest.enchante_num = src.enchante_num;
			dest.break_num = src.break_num;
			// A null source map makes dest null as well; otherwise an existing dest map is reused
			// as the target and is created only when absent.
			if(src.enchanteprocess == null)
			{
				dest.enchanteprocess = null;
			}
			else
			{
				if(dest.enchanteprocess == null)
				{
					dest.enchanteprocess = new SyncMap();
				}
				SyncMapHelper.Copy(dest.enchanteprocess, src.enchanteprocess);
			}
		}

		public static void Merge(MythicalCreatureOneData dest, MythicalCreatureOneData src)
		{
			if(src.star_level != 0)
			{
				dest.star_level = src.star_level;
			}
			// strength_level treats 1 as its unset value, not 0. A src of 1 leaves dest unchanged,
			// so dest 5 stays 5, while a src of 0 overwrites it with 0.
			if(src.strength_level != 1)
			{
				dest.strength_level = src.strength_level;
			}
			if(src.enchante_num != 0)
			{
				dest.enchante_num = src.enchante_num;
			}
			if(src.break_num != 0)
			{
				dest.break_num = src.break_num;
			}
			// A null source map changes nothing here, whereas Copy sets dest to null in that case.
			if(src.enchanteprocess != null)
			{
				if(dest.enchanteprocess == null)
				{
					dest.enchanteprocess = new SyncMap();
				}
				SyncMapHelper.Merge(dest.enchanteprocess, src.enchanteprocess);
			}
		}
	}

	public class MythicalCreatureDataHelper
	{
		public static void Copy(MythicalCreatureData dest, MythicalCreatureData src)
		{
			if(src.mythicaldatas == null)
			{
				dest.mythicaldatas = null;
			}
			else
			{
				if(dest.mythicaldatas == null)
				{
					dest.mythicaldatas = new SyncMap();
				}
				SyncMapHelper.Copy(dest.mythicaldatas, src.mythicaldatas);
			}
		}

		public static void Merge(MythicalCreatureData dest, MythicalCreatureData src)
		{
			if(src.mythicaldatas != null)
			{
				if(dest.mythicaldatas == null)
				{
					dest.mythicaldatas = new SyncMap();
				}
				SyncMapHelper.Merge(dest.mythicaldatas, src.mythicaldatas);
			}
		}
	}
}
