/*
 * Exposes one skill record as typed properties that are read from the _lt table on first access
 * and then cached. Each property owns one bit of _mask0. The getter reads the named field only
 * while its bit is clear, and it sets the bit before reading. The setter sets the same bit, so a
 * value assigned first is never overwritten by a later read. The key strings passed to the helpers
 * must match the keys in _lt exactly, including spelling and case.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigSkillconfig : ConfigBase
{
	/// <summary>
	/// Bits 0 to 28 of _mask0 are in use, one per property in declaration order, and each property
	/// adds its bit's value as the mask step; for example, bit 12 (ComboTime) has the step 4096.
	/// Bits 29 and 30 are still free, and bit 31 is the sign bit of int.
	/// </summary>
	int _mask0;
	int _mask1;
	/// <summary>
	/// ID takes bit 0, and ++_mask0 only runs while that bit is clear, so it acts like setting the
	/// bit. On a fresh object (_mask0 = 0), the first get makes _mask0 equal 1 and reads "ID";
	/// later gets return _ID directly. _ID and _lt are inherited from ConfigBase.
	/// </summary>
	public override int ID { get { if(0 == (_mask0&1)){++_mask0;_ID = GetLuaTableValueTemplete<int>(_lt,"ID");}return _ID;}set{if(0 == (_mask0&1)){++_mask0;}_ID=value;} }

	private string _Name;
	/// <summary>
	/// Worked trace: with _mask0 = 1, (1&gt;&gt;1)&amp;1 is 0, so _mask0 becomes 3 and "Name" is
	/// read. A second get sees bit 1 set and returns the cached string. If the setter runs first
	/// instead, it marks bit 1, and the table is never read for Name.
	/// </summary>
	public string Name { get { if(0 == ((_mask0>>1)&1)){_mask0 += 2;_Name = GetLuaTableString(_lt,"Name");}return _Name;}set{if(0 == ((_mask0>>1)&1)){_mask0 += 2;}_Name=value;} }

	private List<object> _timeLine;
	/// <summary>
	/// List&lt;object&gt; values come from GetLuaTableObjList and carry no per-element type, so
	/// callers must cast each entry themselves. The cached list is returned by reference, so a
	/// caller's changes to it are seen by later gets.
	/// </summary>
	public List<object> timeLine { get { if(0 == ((_mask0>>2)&1)){_mask0 += 4;_timeLine = GetLuaTableObjList(_lt,"timeLine");}return _timeLine;}set{if(0 == ((_mask0>>2)&1)){_mask0 += 4;}_timeLine=value;} }

	private List<object> _beforeAttackBreakParams;
	public List<object> beforeAttackBreakParams { get { if(0 == ((_mask0>>3)&1)){_mask0 += 8;_beforeAttackBreakParams = GetLuaTableObjList(_lt,"beforeAttackBreakParams");}return _beforeAttackBreakParams;}set{if(0 == ((_mask0>>3)&1)){_mask0 += 8;}_beforeAttackBreakParams=value;} }

	private float _afterAttackTime;
	/// <summary>
	/// The bit is set before the helper runs. If the read throws, the exception reaches the caller,
	/// and later gets return the field's default (0 here) rather than retrying.
	/// </summary>
	public float afterAttackTime { get { if(0 == ((_mask0>>4)&1)){_mask0 += 16;_afterAttackTime = GetLuaTableValueTemplete<float>(_lt,"afterAttackTime");}return _afterAttackTime;}set{if(0 == ((_mask0>>4)&1)){_mask0 += 16;}_afterAttackTime=value;} }

	private List<object> _afterAttackBreakParams;
	public List<object> afterAttackBreakParams { get { if(0 == ((_mask0>>5)&1)){_mask0 += 32;_afterAttackBreakParams = GetLuaTableObjList(_lt,"afterAttackBreakParams");}return _afterAttackBreakParams;}set{if(0 == ((_mask0>>5)&1)){_mask0 += 32;}_afterAttackBreakParams=value;} }

	private List<object> _searchTargetTypes;
	public List<object> searchTargetTypes { get { if(0 == ((_mask0>>6)&1)){_mask0 += 64;_searchTargetTypes = GetLuaTableObjList(_lt,"searchTargetTypes");}return _searchTargetTypes;}set{if(0 == ((_mask0>>6)&1)){_mask0 += 64;}_searchTargetTypes=value;} }

	private int _searchTargetIsSampCamType;
	/// <summary>
	/// Mask steps double with each bit: bit 7 is 128, and the next property on bit 8 is 256. A new
	/// property must use the next free bit with its matching power of two in both its getter and
	/// setter; otherwise two properties would share a bit, and loading one would mark the other as
	/// loaded.
	/// </summary>
	public int searchTargetIsSampCamType { get { if(0 == ((_mask0>>7)&1)){_mask0 += 128;_searchTargetIsSampCamType = GetLuaTableValueTemplete<int>(_lt,"searchTargetIsSampCamType");}return _searchTargetIsSampCamType;}set{if(0 == ((_mask0>>7)&1)){_mask0 += 128;}_searchTargetIsSampCamType=value;} }

	private List<object> _searchTargetPriorities;
	public List<object> searchTargetPriorities { get { if(0 == ((_mask0>>8)&1)){_mask0 += 256;_searchTargetPriorities = GetLuaTableObjList(_lt,"searchTargetPriorities");}return _searchTargetPriorities;}set{if(0 == ((_mask0>>8)&1)){_mask0 += 256;}_searchTargetPriorities=value;} }

	private int _skillOrder;
	public int skillOrder { get { if(0 == ((_mask0>>9)&1)){_mask0 += 512;_skillOrder = GetLuaTableValueTemplete<int>(_lt,"skillOrder");}return _skillOrder;}set{if(0 == ((_mask0>>9)&1)){_mask0 += 512;}_skillOrder=value;} }

	private string _IconName;
	public string IconName { get { if(0 == ((_mask0>>10)&1)){_mask0 += 1024;_IconName = GetLuaTableString(_lt,"IconName");}return _IconName;}set{if(0 == ((_mask0>>10)&1)){_mask0 += 1024;}_IconName=value;} }

	private string _Desc;
	public string Desc { get { if(0 == ((_mask0>>11)&1)){_mask0 += 2048;_Desc = GetLuaTableString(_lt,"Desc");}return _Desc;}set{if(0 == ((_mask0>>11)&1)){_mask0 += 2048;}_Desc=value;} }

	private float _ComboTime;
	public float ComboTime { get { if(0 == ((_mask0>>12)&1)){_mask0 += 4096;_ComboTime = GetLuaTableValueTemplete<float>(_lt,"ComboTime");}return _ComboTime;}set{if(0 == ((_mask0>>12)&1)){_mask0 += 4096;}_ComboTime=value;} }

	private int _canMove;
	public int canMove { get { if(0 == ((_mask0>>13)&1)){_mask0 += 8192;_canMove = GetLuaTableValueTemplete<int>(_lt,"canMove");}return _canMove;}set{if(0 == ((_mask0>>13)&1)){_mask0 += 8192;}_canMove=value;} }

	private bool _canRotate;
	/// <summary>
	/// canRotate is read as bool, while the neighbouring canMove and canPress are read as int, so
	/// the table values must suit each helper's type.
	/// </summary>
	public bool canRotate { get { if(0 == ((_mask0>>14)&1)){_mask0 += 16384;_canRotate = GetLuaTableValueTemplete<bool>(_lt,"canRotate");}return _canRotate;}set{if(0 == ((_mask0>>14)&1)){_mask0 += 16384;}_canRotate=value;} }

	private int _canPress;
	public int canPress { get { if(0 == ((_mask0>>15)&1)){_mask0 += 32768;_canPress = GetLuaTableValueTemplete<int>(_lt,"canPress");}return _canPress;}set{if(0 == ((_mask0>>15)&1)){_mask0 += 32768;}_canPress=value;} }

	private int _SubType;
	public int SubType { get { if(0 == ((_mask0>>16)&1)){_mask0 += 65536;_SubType = GetLuaTableValueTemplete<int>(_lt,"SubType");}return _SubType;}set{if(0 == ((_mask0>>16)&1)){_mask0 += 65536;}_SubType=value;} }

	private float _conTimePerCast;
	public float conTimePerCast { get { if(0 == ((_mask0>>17)&1)){_mask0 += 131072;_conTimePerCast = GetLuaTableValueTemplete<float>(_lt,"conTimePerCast");}return _conTimePerCast;}set{if(0 == ((_mask0>>17)&1)){_mask0 += 131072;}_conTimePerCast=value;} }

	private float _freezeTime;
	public float freezeTime { get { if(0 == ((_mask0>>18)&1)){_mask0 += 262144;_freezeTime = GetLuaTableValueTemplete<float>(_lt,"freezeTime");}return _freezeTime;}set{if(0 == ((_mask0>>18)&1)){_mask0 += 262144;}_freezeTime=value;} }

	private float _maxHitDistance;
	public float maxHitDistance { get { if(0 == ((_mask0>>19)&1)){_mask0 += 524288;_maxHitDistance = GetLuaTableValueTemplete<float>(_lt,"maxHitDistance");}return _maxHitDistance;}set{if(0 == ((_mask0>>19)&1)){_mask0 += 524288;}_maxHitDistance=value;} }

	private float _LiveTime;
	public float LiveTime { get { if(0 == ((_mask0>>20)&1)){_mask0 += 1048576;_LiveTime = GetLuaTableValueTemplete<float>(_lt,"LiveTime");}return _LiveTime;}set{if(0 == ((_mask0>>20)&1)){_mask0 += 1048576;}_LiveTime=value;} }

	private List<int> _OpenCondition;
	/// <summary>
	/// OpenCondition, like ComboSkill further down, uses the typed one-dimensional list helper,
	/// giving List&lt;int&gt; rather than List&lt;object&gt;.
	/// </summary>
	public List<int> OpenCondition { get { if(0 == ((_mask0>>21)&1)){_mask0 += 2097152;_OpenCondition = GetLuaTable1DListTemplete<int>(_lt,"OpenCondition");}return _OpenCondition;}set{if(0 == ((_mask0>>21)&1)){_mask0 += 2097152;}_OpenCondition=value;} }

	private int _CostType;
	public int CostType { get { if(0 == ((_mask0>>22)&1)){_mask0 += 4194304;_CostType = GetLuaTableValueTemplete<int>(_lt,"CostType");}return _CostType;}set{if(0 == ((_mask0>>22)&1)){_mask0 += 4194304;}_CostType=value;} }

	private float _CostValue;
	public float CostValue { get { if(0 == ((_mask0>>23)&1)){_mask0 += 8388608;_CostValue = GetLuaTableValueTemplete<float>(_lt,"CostValue");}return _CostValue;}set{if(0 == ((_mask0>>23)&1)){_mask0 += 8388608;}_CostValue=value;} }

	private List<int> _ComboSkill;
	public List<int> ComboSkill { get { if(0 == ((_mask0>>24)&1)){_mask0 += 16777216;_ComboSkill = GetLuaTable1DListTemplete<int>(_lt,"ComboSkill");}return _ComboSkill;}set{if(0 == ((_mask0>>24)&1)){_mask0 += 16777216;}_ComboSkill=value;} }

	private int _tagetNeed;
	public int tagetNeed { get { if(0 == ((_mask0>>25)&1)){_mask0 += 33554432;_tagetNeed = GetLuaTableValueTemplete<int>(_lt,"tagetNeed");}return _tagetNeed;}set{if(0 == ((_mask0>>25)&1)){_mask0 += 33554432;}_tagetNeed=value;} }

	private int _IsImmuneSilence;
	public int IsImmuneSilence { get { if(0 == ((_mask0>>26)&1)){_mask0 += 67108864;_IsImmuneSilence = GetLuaTableValueTemplete<int>(_lt,"IsImmuneSilence");}return _IsImmuneSilence;}set{if(0 == ((_mask0>>26)&1)){_mask0 += 67108864;}_IsImmuneSilence=value;} }

	private int _BookItemId;
	public int BookItemId { get { if(0 == ((_mask0>>27)&1)){_mask0 += 134217728;_BookItemId = GetLuaTableValueTemplete<int>(_lt,"BookItemId");}return _BookItemId;}set{if(0 == ((_mask0>>27)&1)){_mask0 += 134217728;}_BookItemId=value;} }

	private float _conAttackRadius;
	/// <summary>
	/// conAttackRadius uses bit 28 with the step 268435456 (2^28), the highest bit taken in this
	/// class.
	/// </summary>
	public float conAttackRadius { get { if(0 == ((_mask0>>28)&1)){_mask0 += 268435456;_conAttackRadius = GetLuaTableValueTemplete<float>(_lt,"conAttackRadius");}return _conAttackRadius;}set{if(0 == ((_mask0>>28)&1)){_mask0 += 268435456;}_conAttackRadius=value;} }

}
