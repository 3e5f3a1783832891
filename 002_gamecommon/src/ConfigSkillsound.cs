/*
 * Holds a skill sound record: SoundList as a List<string> plus the two strings MainSkillSounds and
 * SubSkillSounds. Each is loaded from _lt on the first get and cached, with bits 0 to 3 of _mask0
 * recording what has been loaded. Calling a setter before the first get marks the bit, so the
 * assigned value takes precedence over the table.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigSkillsound : ConfigBase
{
	int _mask0;
	int _mask1;
	public override int ID { get { if(0 == (_mask0&1)){++_mask0;_ID = GetLuaTableValueTemplete<int>(_lt,"ID");}return _ID;}set{if(0 == (_mask0&1)){++_mask0;}_ID=value;} }

	private List<string> _SoundList;
	public List<string> SoundList { get { if(0 == ((_mask0>>1)&1)){_mask0 += 2;_SoundList = GetLuaTable1DListTemplete<string>(_lt,"SoundList");}return _SoundList;}set{if(0 == ((_mask0>>1)&1)){_mask0 += 2;}_SoundList=value;} }

	private string _MainSkillSounds;
	public string MainSkillSounds { get { if(0 == ((_mask0>>2)&1)){_mask0 += 4;_MainSkillSounds = GetLuaTableString(_lt,"MainSkillSounds");}return _MainSkillSounds;}set{if(0 == ((_mask0>>2)&1)){_mask0 += 4;}_MainSkillSounds=value;} }

	private string _SubSkillSounds;
	public string SubSkillSounds { get { if(0 == ((_mask0>>3)&1)){_mask0 += 8;_SubSkillSounds = GetLuaTableString(_lt,"SubSkillSounds");}return _SubSkillSounds;}set{if(0 == ((_mask0>>3)&1)){_mask0 += 8;}_SubSkillSounds=value;} }

}
