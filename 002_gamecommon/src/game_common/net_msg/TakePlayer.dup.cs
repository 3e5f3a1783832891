/*
 * Copies one TakePlayer into another in place, either in full or as a merge. Both paths copy a
 * non-null src.head_show into dest's, creating it first if it is missing, and leave dest's alone
 * when src's is null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    public class TakePlayerHelper
    {
        public static void Copy( TakePlayer dest , TakePlayer src)
		{
			if(src.head_show != null){
                if(dest.head_show == null)
                    dest.head_show = new global::game_common.net_msg.ServiceMsgHeadShowBase();
                ServiceMsgHeadShowBaseHelper.Copy(dest.head_show,src.head_show);
			}
			dest.money_num = src.money_num;
			dest.time = src.time;
		}
		public static void Merge(TakePlayer dest, TakePlayer src)
		{
			if(src.head_show != null){
                if(dest.head_show == null)
                    dest.head_show = new global::game_common.net_msg.ServiceMsgHeadShowBase();
                ServiceMsgHeadShowBaseHelper.Copy(dest.head_show,src.head_show);
			}
			// Zero counts as unset here, so a src money_num of 0 keeps dest's value.
			if(src.money_num != default(int)){
                dest.money_num = src.money_num;
			}
			if(src.time != default(int)){
                dest.time = src.time;
			}
		}
    }
}
