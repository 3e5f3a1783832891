/// <summary>
/// 公会BOSS配置
/// </summary>
using UnityEngine;
/// <summary>
/// Nine properties each read one key from _lt on the first get and then return the cached field.
/// Bits 0 through 8 of _mask0 say which ones are resolved.
/// </summary>
public class ConfigGuildbossconfig : ConfigBase
{
	/// <summary>
	/// Each bit is raised at most once, so += cannot disturb the other flags.
	/// </summary>
	private int _mask0=0;
	public override int ID {
		get {
			// Until bit 0 is set, _ID holds whatever the field had before, and the lookup fills
			// it.
			if((_mask0&1)==0)
			{
				_mask0++;
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set {
			// A set raises the flag without reading, so an assigned value outlives any later get.
			if((_mask0&1)==0)
			{
				_mask0++;
			}
			_ID = value;
		}
	}
	private int _BossBegainCost;
	public int BossBegainCost {
		get {
			// (_mask0>>1)&1 isolates bit 1 because shift is evaluated before &.
			if((_mask0>>1&1)==0)
			{
				_mask0+=2;
				_BossBegainCost = GetLuaTableValueTemplete<int>(_lt, "BossBegainCost");
			}
			return _BossBegainCost;
		}
		set {
			if((_mask0>>1&1)==0)
			{
				_mask0+=2;
			}
			_BossBegainCost = value;
		}
	}
	private int _BossMaxLife;
	public int BossMaxLife {
		get {
			if((_mask0>>2&1)==0)
			{
				_mask0+=4;
				_BossMaxLife = GetLuaTableValueTemplete<int>(_lt, "BossMaxLife");
			}
			return _BossMaxLife;
		}
		set {
			if((_mask0>>2&1)==0)
			{
				_mask0+=4;
			}
			_BossMaxLife = value;
		}
	}
	private string _dropshow;
	public string dropshow {
		get {
			if((_mask0>>3&1)==0)
			{
				_mask0+=8;
				// This is a raw string from the table, stored as returned with no splitting or
				// parsing.
				_dropshow = GetLuaTableString(_lt, "dropshow");
			}
			return _dropshow;
		}
		set {
			if((_mask0>>3&1)==0)
			{
				_mask0+=8;
			}
			_dropshow = value;
		}
	}
	private int _lost;
	public int lost {
		get {
			if((_mask0>>4&1)==0)
			{
				_mask0+=16;
				_lost = GetLuaTableValueTemplete<int>(_lt, "lost");
			}
			return _lost;
		}
		set {
			if((_mask0>>4&1)==0)
			{
				_mask0+=16;
			}
			_lost = value;
		}
	}
	private string _stardepotdrop;
	public string stardepotdrop {
		get {
			if((_mask0>>5&1)==0)
			{
				_mask0+=32;
				_stardepotdrop = GetLuaTableString(_lt, "stardepotdrop");
			}
			return _stardepotdrop;
		}
		set {
			if((_mask0>>5&1)==0)
			{
				_mask0+=32;
			}
			_stardepotdrop = value;
		}
	}
	private string _starstalldrop;
	public string starstalldrop {
		get {
			if((_mask0>>6&1)==0)
			{
				_mask0+=64;
				_starstalldrop = GetLuaTableString(_lt, "starstalldrop");
			}
			return _starstalldrop;
		}
		set {
			if((_mask0>>6&1)==0)
			{
				_mask0+=64;
			}
			_starstalldrop = value;
		}
	}
	private int _GuildLvlNeed;
	public int GuildLvlNeed {
		get {
			if((_mask0>>7&1)==0)
			{
				_mask0+=128;
				_GuildLvlNeed = GetLuaTableValueTemplete<int>(_lt, "GuildLvlNeed");
			}
			return _GuildLvlNeed;
		}
		set {
			if((_mask0>>7&1)==0)
			{
				_mask0+=128;
			}
			_GuildLvlNeed = value;
		}
	}
	private string _respectnedd;
	public string respectnedd {
		get {
			if((_mask0>>8&1)==0)
			{
				_mask0+=256;
				// Bit 8 (256) is the last flag here. With every property read, the mask is 511.
				_respectnedd = GetLuaTableString(_lt, "respectnedd");
			}
			return _respectnedd;
		}
		set {
			if((_mask0>>8&1)==0)
			{
				_mask0+=256;
			}
			_respectnedd = value;
		}
	}
}
