/*
 * Holds a soulstower record: integer fields (ChapterName, Place, DungeonID, FightNum, MonsterBuff,
 * BossModID), int lists for the star rewards, StarCheck, DropID, BuffID and ShowUnlock, and a
 * ShowReward string. Each of the fifteen properties is fetched from _lt on the first get and
 * cached, with bits 0 to 14 of _mask0 recording what has been loaded or assigned.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigSoulstower : ConfigBase
{
	int _mask0;
	public override int ID { get { if(0 == (_mask0&1)){++_mask0;_ID = GetLuaTableValueTemplete<int>(_lt,"ID");}return _ID;}set{if(0 == (_mask0&1)){++_mask0;}_ID=value;} }

	private int _ChapterName;
	/// <summary>
	/// ChapterName is read with the int helper, so the table must hold a number for it rather than
	/// text.
	/// </summary>
	public int ChapterName { get { if(0 == ((_mask0>>1)&1)){_mask0 += 2;_ChapterName = GetLuaTableValueTemplete<int>(_lt,"ChapterName");}return _ChapterName;}set{if(0 == ((_mask0>>1)&1)){_mask0 += 2;}_ChapterName=value;} }

	private int _Place;
	public int Place { get { if(0 == ((_mask0>>2)&1)){_mask0 += 4;_Place = GetLuaTableValueTemplete<int>(_lt,"Place");}return _Place;}set{if(0 == ((_mask0>>2)&1)){_mask0 += 4;}_Place=value;} }

	private int _DungeonID;
	public int DungeonID { get { if(0 == ((_mask0>>3)&1)){_mask0 += 8;_DungeonID = GetLuaTableValueTemplete<int>(_lt,"DungeonID");}return _DungeonID;}set{if(0 == ((_mask0>>3)&1)){_mask0 += 8;}_DungeonID=value;} }

	private int _FightNum;
	public int FightNum { get { if(0 == ((_mask0>>4)&1)){_mask0 += 16;_FightNum = GetLuaTableValueTemplete<int>(_lt,"FightNum");}return _FightNum;}set{if(0 == ((_mask0>>4)&1)){_mask0 += 16;}_FightNum=value;} }

	private int _MonsterBuff;
	public int MonsterBuff { get { if(0 == ((_mask0>>5)&1)){_mask0 += 32;_MonsterBuff = GetLuaTableValueTemplete<int>(_lt,"MonsterBuff");}return _MonsterBuff;}set{if(0 == ((_mask0>>5)&1)){_mask0 += 32;}_MonsterBuff=value;} }

	private List<int> _OneStarReward;
	/// <summary>
	/// OneStarReward, TwoStarReward and ThreeStarReward are separate lists on bits 6, 7 and 8. Each
	/// is read independently, so getting one does not load the others.
	/// </summary>
	public List<int> OneStarReward { get { if(0 == ((_mask0>>6)&1)){_mask0 += 64;_OneStarReward = GetLuaTable1DListTemplete<int>(_lt,"OneStarReward");}return _OneStarReward;}set{if(0 == ((_mask0>>6)&1)){_mask0 += 64;}_OneStarReward=value;} }

	private List<int> _TwoStarReward;
	public List<int> TwoStarReward { get { if(0 == ((_mask0>>7)&1)){_mask0 += 128;_TwoStarReward = GetLuaTable1DListTemplete<int>(_lt,"TwoStarReward");}return _TwoStarReward;}set{if(0 == ((_mask0>>7)&1)){_mask0 += 128;}_TwoStarReward=value;} }

	private List<int> _ThreeStarReward;
	public List<int> ThreeStarReward { get { if(0 == ((_mask0>>8)&1)){_mask0 += 256;_ThreeStarReward = GetLuaTable1DListTemplete<int>(_lt,"ThreeStarReward");}return _ThreeStarReward;}set{if(0 == ((_mask0>>8)&1)){_mask0 += 256;}_ThreeStarReward=value;} }

	private List<int> _StarCheck;
	/// <summary>
	/// StarCheck is read as a whole List&lt;int&gt;. Nothing here links it to the reward lists, so
	/// any matching of length or order depends on the table data.
	/// </summary>
	public List<int> StarCheck { get { if(0 == ((_mask0>>9)&1)){_mask0 += 512;_StarCheck = GetLuaTable1DListTemplete<int>(_lt,"StarCheck");}return _StarCheck;}set{if(0 == ((_mask0>>9)&1)){_mask0 += 512;}_StarCheck=value;} }

	private List<int> _DropID;
	/// <summary>
	/// The cached list is returned by reference, so a caller that edits DropID changes what every
	/// later get on this object returns.
	/// </summary>
	public List<int> DropID { get { if(0 == ((_mask0>>10)&1)){_mask0 += 1024;_DropID = GetLuaTable1DListTemplete<int>(_lt,"DropID");}return _DropID;}set{if(0 == ((_mask0>>10)&1)){_mask0 += 1024;}_DropID=value;} }

	private List<int> _BuffID;
	public List<int> BuffID { get { if(0 == ((_mask0>>11)&1)){_mask0 += 2048;_BuffID = GetLuaTable1DListTemplete<int>(_lt,"BuffID");}return _BuffID;}set{if(0 == ((_mask0>>11)&1)){_mask0 += 2048;}_BuffID=value;} }

	private int _BossModID;
	public int BossModID { get { if(0 == ((_mask0>>12)&1)){_mask0 += 4096;_BossModID = GetLuaTableValueTemplete<int>(_lt,"BossModID");}return _BossModID;}set{if(0 == ((_mask0>>12)&1)){_mask0 += 4096;}_BossModID=value;} }

	private List<int> _ShowUnlock;
	public List<int> ShowUnlock { get { if(0 == ((_mask0>>13)&1)){_mask0 += 8192;_ShowUnlock = GetLuaTable1DListTemplete<int>(_lt,"ShowUnlock");}return _ShowUnlock;}set{if(0 == ((_mask0>>13)&1)){_mask0 += 8192;}_ShowUnlock=value;} }

	private string _ShowReward;
	/// <summary>
	/// ShowReward, the last property, uses bit 14 (step 16384) and is kept as a raw string from the
	/// string helper.
	/// </summary>
	public string ShowReward { get { if(0 == ((_mask0>>14)&1)){_mask0 += 16384;_ShowReward = GetLuaTableString(_lt,"ShowReward");}return _ShowReward;}set{if(0 == ((_mask0>>14)&1)){_mask0 += 16384;}_ShowReward=value;} }

}
