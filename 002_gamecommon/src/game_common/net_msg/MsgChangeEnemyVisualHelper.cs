/*
 * Copy always takes src.disable; Merge takes it only when nonzero, so Merge never sets disable
 * back to 0.
 */
using UnityEngine;
using ProtoBuf;
using XLua;

		namespace game_common.net_msg
		{
			public class MsgChangeEnemyVisualHelper
			{
				public static void Copy(MsgChangeEnemyVisual dest, MsgChangeEnemyVisual src)
				{
					dest.disable = src.disable;
				}

				public static void Merge(MsgChangeEnemyVisual dest, MsgChangeEnemyVisual src)
				{
					if(src.disable != 0) 
					{
					dest.disable = src.disable;
					}
				}
			}
		}
