/*
 * Maps a record ID to the integers CareerId and Stage, read lazily from _lt. Bits 0, 1 and 2 of
 * _mask0 mark each value as loaded or assigned, so the table is read at most once per property.
 */
using UnityEngine;

public class ConfigSkillstagenew : ConfigBase
{
	int _mask0;
	public override int ID { get { if(0 == (_mask0&1)){++_mask0;_ID = GetLuaTableValueTemplete<int>(_lt,"ID");}return _ID;}set{if(0 == (_mask0&1)){++_mask0;}_ID=value;} }

	private int _CareerId;
	public int CareerId { get { if(0 == ((_mask0>>1)&1)){_mask0 += 2;_CareerId = GetLuaTableValueTemplete<int>(_lt,"CareerId");}return _CareerId;}set{if(0 == ((_mask0>>1)&1)){_mask0 += 2;}_CareerId=value;} }

	private int _Stage;
	public int Stage { get { if(0 == ((_mask0>>2)&1)){_mask0 += 4;_Stage = GetLuaTableValueTemplete<int>(_lt,"Stage");}return _Stage;}set{if(0 == ((_mask0>>2)&1)){_mask0 += 4;}_Stage=value;} }

}
