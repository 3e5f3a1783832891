/// <summary>
/// 工会事件记录文本
/// </summary>
using UnityEngine;
/// <summary>
/// ID and EventContent each read their key from _lt once, tracked by bits 0 and 1 of _mask0, and
/// then return the cached field.
/// </summary>
public class ConfigGuildeventconfig : ConfigBase
{
	private int _mask0=0;
	/// <summary>
	/// 事件类型
	/// </summary>
	public override int ID {
		get {
			if((_mask0&1)==0)
			{
				_mask0++;
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set {
			if((_mask0&1)==0)
			{
				_mask0++;
			}
			_ID = value;
		}
	}
	/// <summary>
	/// 文本格式
	/// </summary>
	private string _EventContent;
	public string EventContent {
		get {
			if((_mask0>>1&1)==0)
			{
				_mask0+=2;
				// This is fetched on the first get unless a set came first. Either way, the mask
				// ends with bit 1 set.
				_EventContent = GetLuaTableString(_lt, "EventContent");
			}
			return _EventContent;
		}
		set {
			if((_mask0>>1&1)==0)
			{
				_mask0+=2;
			}
			_EventContent = value;
		}
	}
}
