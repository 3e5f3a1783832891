/*
 * Copy assigns uid, figure_id and hurt_value from src as they are. Merge takes each only when
 * nonzero, so dest.hurt_value 50 merged with src.hurt_value 0 stays 50.
 */
using UnityEngine;
using ProtoBuf;
using XLua;

		namespace game_common.net_msg
		{
			public class MsgResponseNoticeHurtValueHelper
			{
				public static void Copy(MsgResponseNoticeHurtValue dest, MsgResponseNoticeHurtValue src)
				{
					dest.uid = src.uid;
					dest.figure_id = src.figure_id;
					dest.hurt_value = src.hurt_value;
				}

				public static void Merge(MsgResponseNoticeHurtValue dest, MsgResponseNoticeHurtValue src)
				{
					if(src.uid != 0) 
					{
					dest.uid = src.uid;
					}
					if(src.figure_id != 0) 
					{
					dest.figure_id = src.figure_id;
					}
					if(src.hurt_value != 0) 
					{
					dest.hurt_value = src.hurt_value;
					}
				}
			}
		}
