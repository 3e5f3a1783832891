/*
 * Lazily exposes one reward row with two int thresholds, MarryDays and Intimacy, plus a Reward
 * string. Each is pulled once from the ConfigBase Lua table _lt under its own bit of _mask0.
 */
using UnityEngine;
using LitJson;

public class ConfigMarryreward : ConfigBase
{
	/// <summary>
	/// Bits 0 to 3 flag ID, MarryDays, Intimacy and Reward, so a fully loaded row has mask 15.
	/// </summary>
	private int _mask0;

	public override int ID {
		get {
			if((_mask0 & 1) == 0)
			{
				_mask0 ++;
				_ID =  this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set {
			if((_mask0 & 1) == 0)
			{
				_mask0 ++;
			}
			_ID = value;
		}
	}
	private int _MarryDays;
	public int MarryDays {
		get {
			if((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
				_MarryDays =  this.GetLuaTableValueTemplete<int>(_lt, "MarryDays");
			}
			return _MarryDays;
		}
		set {
			if((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
			}
			_MarryDays = value;
		}
	}
	private int _Intimacy;
	public int Intimacy {
		get {
			if((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
				_Intimacy =  this.GetLuaTableValueTemplete<int>(_lt, "Intimacy");
			}
			return _Intimacy;
		}
		set {
			if((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
			}
			_Intimacy = value;
		}
	}
	private string _Reward;
	public string Reward {
		get {
			if((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
				// Reward stays a raw string, and its format is not interpreted here.
				_Reward =  GetLuaTableString(_lt, "Reward");
			}
			return _Reward;
		}
		set {
			if((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
			}
			_Reward = value;
		}
	}
}
