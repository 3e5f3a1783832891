/*
 * Lazily exposes one row of camera values (distance, angles, field of view, a colour list,
 * orthographic options) from the ConfigBase Lua table _lt. Bits 0 to 8 of _mask0 track which of
 * the nine properties have been loaded or assigned. Each getter reads its key at most once, and
 * each setter marks its bit so the table value is skipped from then on.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class ConfigMapcamera : ConfigBase
{
	/// <summary>
	/// Only bits 0 to 8 are used, so every higher bit stays zero.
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
	private float _distance;
	public float distance {
		get {
			if((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
				// Adding 2 equals setting bit 1 only because the test above proved it clear.
				// Adding when the bit was already set would carry into the next property's bit.
				_distance =  this.GetLuaTableValueTemplete<float>(_lt, "distance");
			}
			return _distance;
		}
		set {
			if((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
			}
			_distance = value;
		}
	}
	private float _pith;
	public float pith {
		get {
			if((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
				_pith =  this.GetLuaTableValueTemplete<float>(_lt, "pith");
			}
			return _pith;
		}
		set {
			if((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
			}
			_pith = value;
		}
	}
	private float _yaw;
	public float yaw {
		get {
			if((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
				_yaw =  this.GetLuaTableValueTemplete<float>(_lt, "yaw");
			}
			return _yaw;
		}
		set {
			if((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
			}
			_yaw = value;
		}
	}
	private float _fieldOfView;
	public float fieldOfView {
		get {
			if((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
				_fieldOfView =  this.GetLuaTableValueTemplete<float>(_lt, "fieldOfView");
			}
			return _fieldOfView;
		}
		set {
			if((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
			}
			_fieldOfView = value;
		}
	}
	private List<int> _bgColor;
	public List<int> bgColor {
		get {
			if((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
				// Returned by reference on each later get, so edits to this list persist in the
				// cached row.
				_bgColor =  this.GetLuaTable1DListTemplete<int>(_lt, "bgColor");
			}
			return _bgColor;
		}
		set {
			if((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
			}
			_bgColor = value;
		}
	}
	private float _eyeHeight;
	public float eyeHeight {
		get {
			if((_mask0 >> 6 & 1) == 0)
			{
				_mask0 += 64;
				_eyeHeight =  this.GetLuaTableValueTemplete<float>(_lt, "eyeHeight");
			}
			return _eyeHeight;
		}
		set {
			if((_mask0 >> 6 & 1) == 0)
			{
				_mask0 += 64;
			}
			_eyeHeight = value;
		}
	}
	private bool _isOrthog;
	public bool isOrthog {
		get {
			if((_mask0 >> 7 & 1) == 0)
			{
				_mask0 += 128;
				_isOrthog =  this.GetLuaTableValueTemplete<bool>(_lt, "isOrthog");
			}
			return _isOrthog;
		}
		set {
			if((_mask0 >> 7 & 1) == 0)
			{
				_mask0 += 128;
			}
			_isOrthog = value;
		}
	}
	private float _orthogSize;
	public float orthogSize {
		get {
			if((_mask0 >> 8 & 1) == 0)
			{
				_mask0 += 256;
				// orthogSize has its own bit apart from isOrthog, so reading one does not load the
				// other.
				_orthogSize =  this.GetLuaTableValueTemplete<float>(_lt, "orthogSize");
			}
			return _orthogSize;
		}
		set {
			if((_mask0 >> 8 & 1) == 0)
			{
				_mask0 += 256;
			}
			_orthogSize = value;
		}
	}
}
