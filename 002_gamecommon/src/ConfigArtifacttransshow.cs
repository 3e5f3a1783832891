/*
 * Gives read and write access to eight fields of one record, loading each from _lt the first time
 * its getter runs and returning the cached copy afterwards. Numbers are read with
 * GetLuaTableValueTemplete<int> and text with GetLuaTableString, while _mask0 tracks which fields
 * are filled.
 */
using UnityEngine;

public class ConfigArtifacttransshow : ConfigBase {
	/// <summary>
	/// One bit per property, from ID at bit 0 to IsHiding at bit 7, so the value is 255 once all
	/// are loaded or set.
	/// </summary>
	int _mask0;
	int _CareerID;
	string _Display;
	string _ArtifactName;
	int _ResModel;
	int _ResModel2;
	string _Icon;
	int _IsHiding;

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
	public int CareerID {
		get {
			if((_mask0 >> 1 & 1) == 0){
				_mask0 += 2;
				_CareerID = this.GetLuaTableValueTemplete<int>(_lt, "CareerID");
			}
			return _CareerID;
		}
		set{
			if((_mask0 >> 1 & 1) == 0){
				_mask0 += 2;
			}
			_CareerID = value;
		}
	}
	public string Display {
		get {
			if((_mask0 >> 2 & 1) == 0){
				_mask0 += 4;
				_Display = GetLuaTableString(_lt, "Display");
			}
			return _Display;
		}
		set{
			if((_mask0 >> 2 & 1) == 0){
				_mask0 += 4;
			}
			_Display = value;
		}
	}
	public string ArtifactName {
		get {
			if((_mask0 >> 3 & 1) == 0){
				_mask0 += 8;
				_ArtifactName = GetLuaTableString(_lt, "ArtifactName");
			}
			return _ArtifactName;
		}
		set{
			if((_mask0 >> 3 & 1) == 0){
				_mask0 += 8;
			}
			_ArtifactName = value;
		}
	}
	public int ResModel {
		get {
			if((_mask0 >> 4 & 1) == 0){
				_mask0 += 16;
				_ResModel = this.GetLuaTableValueTemplete<int>(_lt, "ResModel");
			}
			return _ResModel;
		}
		set{
			if((_mask0 >> 4 & 1) == 0){
				_mask0 += 16;
			}
			_ResModel = value;
		}
	}
	public int ResModel2 {
		get {
			// ResModel and ResModel2 use separate bits 4 and 5, so reading one does not load or
			// mark the other.
			if((_mask0 >> 5 & 1) == 0){
				_mask0 += 32;
				_ResModel2 = this.GetLuaTableValueTemplete<int>(_lt, "ResModel2");
			}
			return _ResModel2;
		}
		set{
			if((_mask0 >> 5 & 1) == 0){
				_mask0 += 32;
			}
			_ResModel2 = value;
		}
	}
	public string Icon {
		get {
			if((_mask0 >> 6 & 1) == 0){
				_mask0 += 64;
				_Icon = GetLuaTableString(_lt, "Icon");
			}
			return _Icon;
		}
		set{
			if((_mask0 >> 6 & 1) == 0){
				_mask0 += 64;
			}
			_Icon = value;
		}
	}
	public int IsHiding {
		get {
			if((_mask0 >> 7 & 1) == 0){
				_mask0 += 128;
				_IsHiding = this.GetLuaTableValueTemplete<int>(_lt, "IsHiding");
			}
			return _IsHiding;
		}
		set{
			// The bit is added only if clear, so repeated sets leave _mask0 unchanged after the
			// first and just replace _IsHiding.
			if((_mask0 >> 7 & 1) == 0){
				_mask0 += 128;
			}
			_IsHiding = value;
		}
	}
}
