/*
 * Holds a sound entry with a Url string and a float Cd per ID, each read from _lt on the first get
 * and cached under bits 0 to 2 of _mask0. The setters can replace either value without a table
 * read.
 */
using UnityEngine;

public class ConfigSoundconfig : ConfigBase
{
	int _mask0;
	public override int ID { get { if(0 == (_mask0&1)){++_mask0;_ID = GetLuaTableValueTemplete<int>(_lt,"ID");}return _ID;}set{if(0 == (_mask0&1)){++_mask0;}_ID=value;} }

	private string _Url;
	public string Url { get { if(0 == ((_mask0>>1)&1)){_mask0 += 2;_Url = GetLuaTableString(_lt,"Url");}return _Url;}set{if(0 == ((_mask0>>1)&1)){_mask0 += 2;}_Url=value;} }

	private float _Cd;
	public float Cd { get { if(0 == ((_mask0>>2)&1)){_mask0 += 4;_Cd = GetLuaTableValueTemplete<float>(_lt,"Cd");}return _Cd;}set{if(0 == ((_mask0>>2)&1)){_mask0 += 4;}_Cd=value;} }

}
