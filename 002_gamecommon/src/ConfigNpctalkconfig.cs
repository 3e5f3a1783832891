/*
 * Wraps one NPC talk row. ID, TalkSections and IsSkip are each read from _lt on first access and
 * then cached, and bits 0 to 2 of _mask0 mark which ones are loaded or set.
 */
using UnityEngine;

public class ConfigNpctalkconfig : ConfigBase
{
	/// <summary>
	/// A set bit also stops a later get from reloading, so an assigned value stays in place.
	/// </summary>
	int _mask0;

	/// <summary>
	/// id
	/// </summary>
	public override  int ID{get{if ((_mask0 & 1) == 0) { _mask0 += 1; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); } return _ID;}set{if ((_mask0 & 1) == 0) { _mask0 += 1; }_ID = value;}}

	/// <summary>
	/// 段落
	/// </summary>
	public  string TalkSections{get{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; _TalkSections = GetLuaTableString(_lt, "TalkSections"); } return _TalkSections;}set{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; }_TalkSections = value;}} string _TalkSections;

	/// <summary>
	/// 可跳过0不可1可以
	/// </summary>
	public  int IsSkip{get{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; _IsSkip = GetLuaTableValueTemplete<int>(_lt, "IsSkip"); } return _IsSkip;}set{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; }_IsSkip = value;}} int _IsSkip;
}
