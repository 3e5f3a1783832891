/*
 * Holds a skill upgrade record with SubType, Level and a Cost table, each loaded from _lt on the
 * first get and cached through bits 0 to 3 of _mask0.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigSkillupgrade : ConfigBase
{
	int _mask0;
	public override int ID { get { if(0 == (_mask0&1)){++_mask0;_ID = GetLuaTableValueTemplete<int>(_lt,"ID");}return _ID;}set{if(0 == (_mask0&1)){++_mask0;}_ID=value;} }

	private int _SubType;
	public int SubType { get { if(0 == ((_mask0>>1)&1)){_mask0 += 2;_SubType = GetLuaTableValueTemplete<int>(_lt,"SubType");}return _SubType;}set{if(0 == ((_mask0>>1)&1)){_mask0 += 2;}_SubType=value;} }

	private int _Level;
	public int Level { get { if(0 == ((_mask0>>2)&1)){_mask0 += 4;_Level = GetLuaTableValueTemplete<int>(_lt,"Level");}return _Level;}set{if(0 == ((_mask0>>2)&1)){_mask0 += 4;}_Level=value;} }

	private List<List<int>> _Cost;
	/// <summary>
	/// Cost uses the two-dimensional helper, so it is a list of int lists, and each inner list has
	/// whatever shape _lt holds.
	/// </summary>
	public List<List<int>> Cost { get { if(0 == ((_mask0>>3)&1)){_mask0 += 8;_Cost = GetLuaTable2DListTemplete<int>(_lt,"Cost");}return _Cost;}set{if(0 == ((_mask0>>3)&1)){_mask0 += 8;}_Cost=value;} }

}
