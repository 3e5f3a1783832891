/*
 * Copies or merges bless_type and bless_content. Merge takes a nonzero bless_type and a
 * bless_content other than the empty string, so a src with bless_type = 2 and empty content keeps
 * dest's text.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgWeddingBlessRequest 婚礼祝福专用
	public class MsgWeddingBlessRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgWeddingBlessRequest dest, MsgWeddingBlessRequest src)
		{
			dest.bless_type = src.bless_type;
			dest.bless_content = src.bless_content;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgWeddingBlessRequest dest, MsgWeddingBlessRequest src)
		{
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
