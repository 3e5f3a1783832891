/*
 * Represents a red-packet activity whose claimable state comes from RedPackageModel rather than
 * from unpacked fields. SetData requests the activity info after the base setup.
 */
using MsgPack;
using System.Collections.Generic;
using System.Text;
using game_common.net_msg;
using BRIBETEC.Base.Utils;

public class CommonActivityRedpackVo : CommonActivityVo
{
		private BoxingPacker _unpacker;

		public override void SetData(CommonActivityData info)
		{
			base.SetData(info);
			ModelManager.Get<CommonActivityMsg>().ReqActivityInfo(Id);
		}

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
				Encoding.Default.GetString((byte[])k);
				object obj = map[k];
			});
			Log.LogNormal(string.Format("### Unpack [CommonActivityRedpackVo] - ", new object[0]));
		}

		public override bool AnyRewardGettable()
		{
			// The flag passed is true only when MergeService is exactly 1; any other value gives
			// false.
			return ModelManager.Get<RedPackageModel>().IsCanTakeFullServerRedPackage(Info.MergeService == 1);
		}
}
