/*
 * Wraps one partner's AttendantData and mirrors its equipment bag in _equipDict keyed by slot,
 * kept current through the sync map's add, delete and update callbacks. Changes raise onAddEquip
 * and onDelEquip at once. A single EquipInfoUpdate event is sent through a static 0.2 second timer
 * that all instances share, so a burst of changes produces one event.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;

public class PartnerInfo
{
	private static int s_equipTick = 0;

	public System.Action<ItemPartnerEquipInfo> onAddEquip;
	public System.Action<ItemPartnerEquipInfo> onDelEquip;

	public void SetAttendantData(AttendantData attendantdata)
	{
		// Reassigning the same data does nothing. Otherwise callbacks leave the old map before the
		// swap and attach to the new one after the rebuild.
		if (this._attendantdata == attendantdata) return;
		UnRegEvent();
		this._attendantdata = attendantdata;
		InitEquipList();
		RegEvent();
	}

	private AttendantData _attendantdata;
	public int ID { get { return _attendantdata != null ? _attendantdata.attendant_id : 0; } }
	public AttendantData data { get { return _attendantdata; } }

	public void OnDestroy()
	{
		_attendantdata = null;
		_equipDict.Clear();
		onAddEquip = null;
		onDelEquip = null;
	}

	private Dictionary<int, ItemPartnerEquipInfo> _equipDict = new Dictionary<int, ItemPartnerEquipInfo>();
	public Dictionary<int, ItemPartnerEquipInfo> EquipDict { get { return _equipDict; } }

	/// <summary>
	/// Null when any link from the data to the bag grids is missing.
	/// </summary>
	private SyncMap equipMap { get { return (_attendantdata != null && _attendantdata.equip_bag != null && _attendantdata.equip_bag.baggrids != null) ? _attendantdata.equip_bag.baggrids : null; } }

	private void InitEquipList()
	{
		if (_equipDict.Count > 0)
		{
			_equipDict.Clear();
		}
		if (_attendantdata == null)
		{
			return;
		}
		if (equipMap != null)
		{
			var it = equipMap.GetMapIEnumerator();
			while (it.MoveNext())
			{
				OnAddEquip(it.Current.Key, it.Current.Value);
			}
		}
	}

	public ItemPartnerEquipInfo GetEquipAt(int index)
	{
		ItemPartnerEquipInfo player = null;
		_equipDict.TryGetValue(index, out player);
		return player;
	}

	void RegEvent()
	{
		var info = equipMap;
		if (info != null)
		{
			info.AddOnAddCallBack(OnAddEquip);
			info.AddOnDelCallBack(OnDelEquip);
			info.AddOnUpdateCallBack(OnUpdateEquip);
		}
	}

	void UnRegEvent()
	{
		var info = equipMap;
		if (info != null)
		{
			info.RemoveOnAddCallBack(OnAddEquip);
			info.RemoveOnDelCallBack(OnDelEquip);
			info.RemoveOnUpdateCallBack(OnUpdateEquip);
		}
	}

	void OnAddEquip(object k, object v)
	{
		if (v == null) return;
		var m = equipMap;
		if (m == null) return;
		// The grid is read back from the map by key; v is only checked for null.
		var info = m.GetValue(k) as AttendantEquipBagGrid;
		if (info == null) return;

		ItemPartnerEquipInfo equipInfo = new ItemPartnerEquipInfo();
		equipInfo.templateId = info.item_id;
		equipInfo.slot = info.pos;
		equipInfo.uid = info.uid;
		equipInfo.SetPartnerID(_attendantdata.attendant_id);
		// Stored under the grid's pos. Delete and update look entries up by the map key, so the
		// map key and pos must match.
		_equipDict[equipInfo.slot] = equipInfo;

		if (onAddEquip != null) onAddEquip(equipInfo);
		DelaySendEquipEvent();
	}

	/// <summary>
	/// A key not in the dictionary still schedules the update event.
	/// </summary>
	void OnDelEquip(object k, object v)
	{
		ItemPartnerEquipInfo info = null;
		if (_equipDict.TryGetValue((int)k, out info))
		{
			_equipDict.Remove((int)k);
			info.OnDestroy();
			if (onDelEquip != null) onDelEquip(info);
		}
		DelaySendEquipEvent();
	}

	void OnUpdateEquip(object k, object v)
	{
		ItemPartnerEquipInfo info = null;
		if (!_equipDict.TryGetValue((int)k, out info))
		{
			// An update for an unknown slot is handled as an add.
			OnAddEquip(k, v);
		}
		else
		{
			var m = equipMap;
			if (m == null) return;
			var grid = m.GetValue(k) as AttendantEquipBagGrid;
			if (grid != null)
			{
				// A known entry is updated in place, and onAddEquip is not raised.
				info.templateId = grid.item_id;
				info.slot = grid.pos;
				info.uid = grid.uid;
			}
		}
		DelaySendEquipEvent();
	}

	public bool CanEquipLevelUp
	{
		get
		{
			// True when any equipment's template level falls in a lower ten-level band than the
			// player's. Example: player 47 (band 4) with a level 35 item (band 3).
			int lvl = RoleControl.SelfData.SyncData.player.level / 10;
			var dict = _equipDict;
			var it = dict.GetEnumerator();
			while (it.MoveNext())
			{
				var equip = it.Current.Value;
				if (equip != null && equip.template.Level / 10 < lvl) return true;
			}
			return false;
		}
	}

	private static void DelaySendEquipEvent()
	{
		// While a tick is pending, further calls are ignored, which merges the changes into one
		// event.
		if (s_equipTick > 0) return;
		s_equipTick = TimerManager.Regist(0.2f, OnEquipTick, 1);
	}

	public static void ClearEquipTick()
	{
		if (s_equipTick > 0)
		{
			TimerManager.UnRegist(s_equipTick);
			s_equipTick = 0;
		}
	}

	private static void OnEquipTick(int id)
	{
		// The tick is reset before sending, so changes made by event handlers schedule a new tick.
		s_equipTick = 0;
		EventManager.Send(EventEnum.EquipInfoUpdate, 0);
	}
}
