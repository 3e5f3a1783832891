/*
 * Holds a skill's FightForce (int) and FightForcePara (float); each is read from _lt on the first
 * get and then cached, with bits 0 to 2 of _mask0 marking ID, FightForce and FightForcePara as
 * loaded or set.
 */
using UnityEngine;

public class ConfigSkillfightforce : ConfigBase
{
	int _mask0;
	public override int ID { get { if(0 == (_mask0&1)){++_mask0;_ID = GetLuaTableValueTemplete<int>(_lt,"ID");}return _ID;}set{if(0 == (_mask0&1)){++_mask0;}_ID=value;} }

	private int _FightForce;
	public int FightForce { get { if(0 == ((_mask0>>1)&1)){_mask0 += 2;_FightForce = GetLuaTableValueTemplete<int>(_lt,"FightForce");}return _FightForce;}set{if(0 == ((_mask0>>1)&1)){_mask0 += 2;}_FightForce=value;} }

	private float _FightForcePara;
	public float FightForcePara { get { if(0 == ((_mask0>>2)&1)){_mask0 += 4;_FightForcePara = GetLuaTableValueTemplete<float>(_lt,"FightForcePara");}return _FightForcePara;}set{if(0 == ((_mask0>>2)&1)){_mask0 += 4;}_FightForcePara=value;} }

}
