/*
 * Holds a skill description record whose five properties are read lazily from _lt and cached, each
 * guarded by its own bit (bits 0 to 4) in _mask0. Des and shortDes come back as strings, while
 * Effect and skillDefineType come back from the one-dimensional list helper as List<string> and
 * List<int>.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigSkilldesc : ConfigBase
{
	int _mask0;
	public override int ID { get { if(0 == (_mask0&1)){++_mask0;_ID = GetLuaTableValueTemplete<int>(_lt,"ID");}return _ID;}set{if(0 == (_mask0&1)){++_mask0;}_ID=value;} }

	private string _Des;
	public string Des { get { if(0 == ((_mask0>>1)&1)){_mask0 += 2;_Des = GetLuaTableString(_lt,"Des");}return _Des;}set{if(0 == ((_mask0>>1)&1)){_mask0 += 2;}_Des=value;} }

	private string _shortDes;
	public string shortDes { get { if(0 == ((_mask0>>2)&1)){_mask0 += 4;_shortDes = GetLuaTableString(_lt,"shortDes");}return _shortDes;}set{if(0 == ((_mask0>>2)&1)){_mask0 += 4;}_shortDes=value;} }

	private List<string> _Effect;
	/// <summary>
	/// Setting Effect before any get stops the table read, so the assigned list, even null, is what
	/// later gets return.
	/// </summary>
	public List<string> Effect { get { if(0 == ((_mask0>>3)&1)){_mask0 += 8;_Effect = GetLuaTable1DListTemplete<string>(_lt,"Effect");}return _Effect;}set{if(0 == ((_mask0>>3)&1)){_mask0 += 8;}_Effect=value;} }

	private List<int> _skillDefineType;
	public List<int> skillDefineType { get { if(0 == ((_mask0>>4)&1)){_mask0 += 16;_skillDefineType = GetLuaTable1DListTemplete<int>(_lt,"skillDefineType");}return _skillDefineType;}set{if(0 == ((_mask0>>4)&1)){_mask0 += 16;}_skillDefineType=value;} }

}
