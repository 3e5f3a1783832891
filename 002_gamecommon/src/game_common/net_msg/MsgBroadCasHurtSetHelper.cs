/*
 * Replaces dest.hurts with fresh copies of each MsgBroadCastHurt in src.hurts, made through
 * MsgBroadCastHurtHelper.Copy; both lists must be non-null. Merge does exactly what Copy does,
 * clearing and rebuilding the list rather than merging entry by entry.
 */
using UnityEngine;
using ProtoBuf;
using XLua;

		namespace game_common.net_msg
		{
			public class MsgBroadCasHurtSetHelper
			{
				public static void Copy(MsgBroadCasHurtSet dest, MsgBroadCasHurtSet src)
				{
					dest.hurts.Clear();
					foreach (MsgBroadCastHurt tmpsrc in src.hurts)
					{
					MsgBroadCastHurt tmpdest = new MsgBroadCastHurt();
					MsgBroadCastHurtHelper.Copy(tmpdest, tmpsrc);
					dest.hurts.Add(tmpdest);
					}
				}

				public static void Merge(MsgBroadCasHurtSet dest, MsgBroadCasHurtSet src)
				{
					dest.hurts.Clear();
					foreach (MsgBroadCastHurt tmpsrc in src.hurts)
					{
					MsgBroadCastHurt tmpdest = new MsgBroadCastHurt();
					MsgBroadCastHurtHelper.Copy(tmpdest, tmpsrc);
					dest.hurts.Add(tmpdest);
					}
				}
			}
		}
