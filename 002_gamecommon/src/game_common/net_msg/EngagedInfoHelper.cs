/*
 * Copies or merges engagement data between two EngagedInfo objects. Copy overwrites every field.
 * Merge takes only ids that are nonzero and strings that are not empty. Both methods replace
 * ring_id as a whole.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// EngagedInfo 订婚信息
	public class EngagedInfoHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (EngagedInfo dest, EngagedInfo src)
		{
			dest.propose_id = src.propose_id;
			dest.receive_id = src.receive_id;
			dest.propose_content = src.propose_content;
			dest.receive_content = src.receive_content;
			dest.ring_id.Clear();
			foreach(var item in src.ring_id){
				dest.ring_id.Add(item);
			}
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (EngagedInfo dest, EngagedInfo src)
		{
			if (src.propose_id != 0) {
				dest.propose_id = src.propose_id;
			}
			if (src.receive_id != 0) {
				dest.receive_id = src.receive_id;
			}
			if (src.propose_content != "") {
				dest.propose_content = src.propose_content;
			}
			if (src.receive_content != "") {
				dest.receive_content = src.receive_content;
			}
			// Unlike the scalar fields, ring_id has no guard, so an empty source list still
			// empties dest.ring_id.
			dest.ring_id.Clear();
			foreach(var item in src.ring_id){
				dest.ring_id.Add(item);
			}
		}
		#endregion
	}
}
