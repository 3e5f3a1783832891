/*
 * Holds a red-packet rank activity's rank configs and the sent count. SetData keeps rank rows
 * whose CommonActivityID matches this activity and whose inclusive level band covers the world
 * level, ordered by ID. It then requests the activity info, and Unpack reads only SendNum.
 */
using MsgPack;
using System;
using System.Collections.Generic;
using System.Text;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

public class CommonActivityRedpackRankVo : CommonActivityVo
{
		public List<ConfigCommonactivityrank> ConfigList;

		private BoxingPacker _unpacker;

		public uint SendNum { get; private set; }

		public CommonActivityRedpackRankVo()
		{
			SendNum = 0u;
		}

		public override void SetData(CommonActivityData info)
		{
			base.SetData(info);
			Func<ConfigCommonactivityrank, bool> predicate = (ConfigCommonactivityrank v) => v.CommonActivityID == Id && info.world_lv >= v.lvstart && info.world_lv <= v.lvend;
			Func<ConfigCommonactivityrank, int> keySelector = (ConfigCommonactivityrank v) => v.ID;
			ConfigList = Linq.ToList(Linq.OrderBy(Linq.Where(Linq.Cast<ConfigCommonactivityrank>(ConfigManager.GetConfigs<ConfigCommonactivityrank>()), predicate), keySelector));
			ModelManager.Get<CommonActivityMsg>().ReqActivityInfo(Id);
		}

		/// <summary>
		/// Only the "send_num" key is read, and only an int or uint value updates SendNum. Any
		/// other type or key leaves the previous value, which starts at 0.
		/// </summary>
		public override void Unpack(byte[] data, string key = "")
		{
			base.Unpack(data, key);
			if (_unpacker == null)
			{
				_unpacker = new BoxingPacker();
			}
			Dictionary<object, object> map = _unpacker.Unpack(data) as Dictionary<object, object>;
			Extensions.Foreach(map.Keys, delegate(object k)
			{
				string keyString = Encoding.Default.GetString((byte[])k);
				object obj = map[k];
				if (keyString != null && keyString == "send_num")
				{
					if (obj is int)
					{
						SendNum = (uint)(int)obj;
						return;
					}
					if (obj is uint)
					{
						SendNum = (uint)obj;
					}
				}
			});
			Log.LogNormal(string.Format("### Unpack [CommonActivityRedpackRankVo] - SendNum = {0}", SendNum));
		}
}
