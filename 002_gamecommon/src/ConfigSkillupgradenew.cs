/*
 * Mirrors the upgrade record but adds CareerID and Stage, giving six lazily read properties on
 * bits 0 to 5 of _mask0.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigSkillupgradenew : ConfigBase
{
	int _mask0;
	public override int ID { get { if(0 == (_mask0&1)){++_mask0;_ID = GetLuaTableValueTemplete<int>(_lt,"ID");}return _ID;}set{if(0 == (_mask0&1)){++_mask0;}_ID=value;} }

	private int _CareerID;
	public int CareerID { get { if(0 == ((_mask0>>1)&1)){_mask0 += 2;_CareerID = GetLuaTableValueTemplete<int>(_lt,"CareerID");}return _CareerID;}set{if(0 == ((_mask0>>1)&1)){_mask0 += 2;}_CareerID=value;} }

	private int _SubType;
	public int SubType { get { if(0 == ((_mask0>>2)&1)){_mask0 += 4;_SubType = GetLuaTableValueTemplete<int>(_lt,"SubType");}return _SubType;}set{if(0 == ((_mask0>>2)&1)){_mask0 += 4;}_SubType=value;} }

	private int _Level;
	public int Level { get { if(0 == ((_mask0>>3)&1)){_mask0 += 8;_Level = GetLuaTableValueTemplete<int>(_lt,"Level");}return _Level;}set{if(0 == ((_mask0>>3)&1)){_mask0 += 8;}_Level=value;} }

	private List<List<int>> _Cost;
	/// <summary>
	/// Cost sits on bit 4 (step 16) here, not on bit 3 as in ConfigSkillupgrade, because CareerID
	/// shifts every later property by one bit. Copying a property between the two classes therefore
	/// requires renumbering its mask bit.
	/// </summary>
	public List<List<int>> Cost { get { if(0 == ((_mask0>>4)&1)){_mask0 += 16;_Cost = GetLuaTable2DListTemplete<int>(_lt,"Cost");}return _Cost;}set{if(0 == ((_mask0>>4)&1)){_mask0 += 16;}_Cost=value;} }

	private int _Stage;
	/// <summary>
	/// Stage is on the last bit used, bit 5 (step 32).
	/// </summary>
	public int Stage { get { if(0 == ((_mask0>>5)&1)){_mask0 += 32;_Stage = GetLuaTableValueTemplete<int>(_lt,"Stage");}return _Stage;}set{if(0 == ((_mask0>>5)&1)){_mask0 += 32;}_Stage=value;} }

}
