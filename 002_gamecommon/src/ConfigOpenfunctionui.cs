/*
 * Wraps one config row with five columns. functionName, moduleName and condition come back as raw
 * strings from GetLuaTableString, while ID and isShowEffect are ints. Each one is fetched from _lt
 * on first read and then cached under bits 0 to 4 of _mask0.
 */
using UnityEngine;

public class ConfigOpenfunctionui : ConfigBase
{
	/// <summary>
	/// Example: reading condition alone leaves _mask0 at 8. A second read sees (8 &gt;&gt; 3 &amp;
	/// 1) = 1 and returns _condition without touching _lt.
	/// </summary>
	int _mask0;

	/// <summary>
	/// ID
	/// </summary>
	public override  int ID{get{if ((_mask0 & 1) == 0) { _mask0 += 1; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); } return _ID;}set{if ((_mask0 & 1) == 0) { _mask0 += 1; }_ID = value;}}

	/// <summary>
	/// 功能名称
	/// </summary>
	public  string functionName{get{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; _functionName = GetLuaTableString(_lt, "functionName"); } return _functionName;}set{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; }_functionName = value;}} string _functionName;

	/// <summary>
	/// 模块名称
	/// </summary>
	public  string moduleName{get{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; _moduleName = GetLuaTableString(_lt, "moduleName"); } return _moduleName;}set{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; }_moduleName = value;}} string _moduleName;

	/// <summary>
	/// 功能需求
	/// </summary>
	public  string condition{get{if ((_mask0 >> 3 & 1) == 0) { _mask0 += 8; _condition = GetLuaTableString(_lt, "condition"); } return _condition;}set{if ((_mask0 >> 3 & 1) == 0) { _mask0 += 8; }_condition = value;}} string _condition;

	/// <summary>
	/// 是否显示功能开启提示
	/// </summary>
	public  int isShowEffect{get{if ((_mask0 >> 4 & 1) == 0) { _mask0 += 16; _isShowEffect = GetLuaTableValueTemplete<int>(_lt, "isShowEffect"); } return _isShowEffect;}set{if ((_mask0 >> 4 & 1) == 0) { _mask0 += 16; }_isShowEffect = value;}} int _isShowEffect;
}
