/*
 * Copies or merges result, bless_type and bless_content of the blessing reply. In Merge, each of
 * the three is tested alone, so a src with result = 1 and nothing else set updates only result and
 * keeps dest's blessing.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgWeddingBlessResponse 婚礼祝福专用
	public class MsgWeddingBlessResponseHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgWeddingBlessResponse dest, MsgWeddingBlessResponse src)
		{
			dest.result = src.result;
			dest.bless_type = src.bless_type;
			dest.bless_content = src.bless_content;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgWeddingBlessResponse dest, MsgWeddingBlessResponse src)
		{
			if (src.result != 0) {
				dest.result = src.result;
			}
			if (src.bless_type != 0) {
				dest.bless_type = src.bless_type;
			}
			if (src.bless_content != "") {
				dest.bless_content = src.bless_content;
			}
		}
		#endregion
	}
}
