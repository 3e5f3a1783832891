/*
 * Caches fourteen fields of one record, each read from _lt the first time its getter runs. Several
 * names come in three forms (plain, 4InterService and InterService), and each form has its own bit
 * in _mask0 and its own cache, so loading one does not fill another. Setters mark the bit without
 * reading, which pins the assigned value.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigAsgardconfig : ConfigBase {
	/// <summary>
	/// Bits 0 to 13 are used, ID first and MonsterCoordinate last, so a fully loaded record has
	/// _mask0 equal to 16383.
	/// </summary>
	int _mask0;
	int _DungeonID;
	int _Point;
	/// <summary>
	/// ItemList and its two variants are kept as raw strings. No parsing happens here, so any
	/// structure in them is left to the caller.
	/// </summary>
	string _ItemList;
	string _ItemList4InterService;
	string _ItemListInterService;
	/// <summary>
	/// The three BossMustDropList fields are single ints read with
	/// GetLuaTableValueTemplete&lt;int&gt;, while the BossDropList ones below are int lists.
	/// </summary>
	int _BossMustDropList;
	int _BossMustDropList4InterService;
	int _BossMustDropListInterService;
	List<int> _BossDropList;
	List<int> _BossDropList4InterService;
	List<int> _BossDropListInterService;
	List<List<int>> _Monster;
	string _MonsterCoordinate;

	public override int ID {
		get {
			if((_mask0 & 1) == 0){
				_mask0++;
				_ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set{
			if((_mask0 & 1) == 0){
				_mask0++;
			}
			_ID = value;
		}
	}
	public int DungeonID {
		get {
			if((_mask0 >> 1 & 1) == 0){
				_mask0 += 2;
				_DungeonID = this.GetLuaTableValueTemplete<int>(_lt, "DungeonID");
			}
			return _DungeonID;
		}
		set{
			if((_mask0 >> 1 & 1) == 0){
				_mask0 += 2;
			}
			_DungeonID = value;
		}
	}
	public int Point {
		get {
			if((_mask0 >> 2 & 1) == 0){
				_mask0 += 4;
				_Point = this.GetLuaTableValueTemplete<int>(_lt, "Point");
			}
			return _Point;
		}
		set{
			if((_mask0 >> 2 & 1) == 0){
				_mask0 += 4;
			}
			_Point = value;
		}
	}
	public string ItemList {
		get {
			if((_mask0 >> 3 & 1) == 0){
				_mask0 += 8;
				_ItemList = GetLuaTableString(_lt, "ItemList");
			}
			return _ItemList;
		}
		set{
			if((_mask0 >> 3 & 1) == 0){
				_mask0 += 8;
			}
			_ItemList = value;
		}
	}
	public string ItemList4InterService {
		get {
			if((_mask0 >> 4 & 1) == 0){
				_mask0 += 16;
				_ItemList4InterService = GetLuaTableString(_lt, "ItemList4InterService");
			}
			return _ItemList4InterService;
		}
		set{
			if((_mask0 >> 4 & 1) == 0){
				_mask0 += 16;
			}
			_ItemList4InterService = value;
		}
	}
	public string ItemListInterService {
		get {
			if((_mask0 >> 5 & 1) == 0){
				_mask0 += 32;
				_ItemListInterService = GetLuaTableString(_lt, "ItemListInterService");
			}
			return _ItemListInterService;
		}
		set{
			if((_mask0 >> 5 & 1) == 0){
				_mask0 += 32;
			}
			_ItemListInterService = value;
		}
	}
	public int BossMustDropList {
		get {
			if((_mask0 >> 6 & 1) == 0){
				_mask0 += 64;
				_BossMustDropList = this.GetLuaTableValueTemplete<int>(_lt, "BossMustDropList");
			}
			return _BossMustDropList;
		}
		set{
			if((_mask0 >> 6 & 1) == 0){
				_mask0 += 64;
			}
			_BossMustDropList = value;
		}
	}
	public int BossMustDropList4InterService {
		get {
			if((_mask0 >> 7 & 1) == 0){
				_mask0 += 128;
				_BossMustDropList4InterService = this.GetLuaTableValueTemplete<int>(_lt, "BossMustDropList4InterService");
			}
			return _BossMustDropList4InterService;
		}
		set{
			if((_mask0 >> 7 & 1) == 0){
				_mask0 += 128;
			}
			_BossMustDropList4InterService = value;
		}
	}
	public int BossMustDropListInterService {
		get {
			if((_mask0 >> 8 & 1) == 0){
				_mask0 += 256;
				_BossMustDropListInterService = this.GetLuaTableValueTemplete<int>(_lt, "BossMustDropListInterService");
			}
			return _BossMustDropListInterService;
		}
		set{
			if((_mask0 >> 8 & 1) == 0){
				_mask0 += 256;
			}
			_BossMustDropListInterService = value;
		}
	}
	public List<int> BossDropList {
		get {
			if((_mask0 >> 9 & 1) == 0){
				_mask0 += 512;
				// Example: if only ID and BossDropList4InterService were read, _mask0 is 1 + 1024
				// = 1025. Since 1025 >> 9 & 1 is 0, BossDropList is still fetched and _mask0
				// becomes 1537.
				_BossDropList = this.GetLuaTable1DListTemplete<int>(_lt, "BossDropList");
			}
			return _BossDropList;
		}
		set{
			if((_mask0 >> 9 & 1) == 0){
				_mask0 += 512;
			}
			_BossDropList = value;
		}
	}
	public List<int> BossDropList4InterService {
		get {
			if((_mask0 >> 10 & 1) == 0){
				_mask0 += 1024;
				_BossDropList4InterService = this.GetLuaTable1DListTemplete<int>(_lt, "BossDropList4InterService");
			}
			return _BossDropList4InterService;
		}
		set{
			if((_mask0 >> 10 & 1) == 0){
				_mask0 += 1024;
			}
			_BossDropList4InterService = value;
		}
	}
	public List<int> BossDropListInterService {
		get {
			if((_mask0 >> 11 & 1) == 0){
				_mask0 += 2048;
				_BossDropListInterService = this.GetLuaTable1DListTemplete<int>(_lt, "BossDropListInterService");
			}
			return _BossDropListInterService;
		}
		set{
			if((_mask0 >> 11 & 1) == 0){
				_mask0 += 2048;
			}
			_BossDropListInterService = value;
		}
	}
	public List<List<int>> Monster {
		get {
			if((_mask0 >> 12 & 1) == 0){
				_mask0 += 4096;
				// Monster is a list of int lists. The getter returns the cached object itself, so
				// edits made through it persist for later gets.
				_Monster = this.GetLuaTable2DListTemplete<int>(_lt, "Monster");
			}
			return _Monster;
		}
		set{
			if((_mask0 >> 12 & 1) == 0){
				_mask0 += 4096;
			}
			_Monster = value;
		}
	}
	public string MonsterCoordinate {
		get {
			if((_mask0 >> 13 & 1) == 0){
				_mask0 += 8192;
				// MonsterCoordinate is held as text, so its contents are not checked or split
				// here.
				_MonsterCoordinate = GetLuaTableString(_lt, "MonsterCoordinate");
			}
			return _MonsterCoordinate;
		}
		set{
			if((_mask0 >> 13 & 1) == 0){
				_mask0 += 8192;
			}
			// Bit 13 is set before this write, so after it a get returns the assigned string and
			// _lt is not consulted for this field again.
			_MonsterCoordinate = value;
		}
	}
}
