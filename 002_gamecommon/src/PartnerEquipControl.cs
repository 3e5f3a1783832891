/*
 * Holds the partner-equipment UI state: the selected partner, the equipment uids picked for recast
 * and inlay, and pending refresh results keyed by equipment uid. ClearRefreshResult turns the
 * pending results into save requests through the model.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;


public class PartnerEquipControl : ControlBase
{
	private static PartnerEquipControl s_inst = null;
	public static PartnerEquipControl Instance { get { return s_inst; } }

	private PartnerModel _model;
	private int _partnerid;
	private readonly Dictionary<int, MsgResponseRefreshAttendantEquip> _refreshDict //key = equip_uid
		= new Dictionary<int, MsgResponseRefreshAttendantEquip>();

	/// <summary>
	/// The singleton is set on construction, so Instance refers to the most recently constructed
	/// control.
	/// </summary>
	public PartnerEquipControl()
	{
		s_inst = this;
	}

	public override void Init()
	{
		base.Init();
		// _model is null until Init runs, so CurPartnerInfo and ClearRefreshResult need Init
		// first.
		_model = ModelManager.Get<PartnerModel>();
	}

	public override void ClearOnChangeRole()
	{
		// Resets only the selection. Stored refresh results are kept.
		if (_partnerid > 0) SelectPartner(0);
	}

	public int	CurPartnerID	{ get { return _partnerid; } }
	public PartnerInfo CurPartnerInfo { get { return _model.GetPartnerInfo(_partnerid); } }
	public int RecastUID { get; set; }
	public int InlayUID { get; set; }

	public Dictionary<int, MsgResponseRefreshAttendantEquip> RefreshResults { get { return _refreshDict; } }

	public void SelectPartner(int partnerid)
	{
		// Changing partner always resets the recast and inlay picks.
		_partnerid = partnerid;

		RecastUID = 0;
		InlayUID = 0;
	}

	public void AddRefreshResult(MsgResponseRefreshAttendantEquip msg)
	{
		// A later result for the same equipment uid replaces the earlier one.
		_refreshDict[msg.equip_uid] = msg;
	}

	public void RemoveRefreshResult(int equip_uid)
	{
		_refreshDict.Remove(equip_uid);
	}

	public void ClearRefreshResult()
	{
		List<int> invalidList = null;
		// For each stored result whose equipment still exists, it asks the model to save the
		// baptize result with argument 1. Those entries stay in the dictionary.
		foreach (var kvp in _refreshDict)
		{
			var equipInfo = _model.GetEquip(kvp.Key);
			if (equipInfo == null)
			{
				if (invalidList == null) invalidList = new List<int>();
				invalidList.Add(kvp.Key);
				continue;
			}
			_model.ReqSaveBaptize(equipInfo.PartnerID, equipInfo.slot, 1);
		}
		if (invalidList != null)
		{
			for (int i = 0; i < invalidList.Count; ++i) _refreshDict.Remove(invalidList[i]);
		}
	}

	public MsgResponseRefreshAttendantEquip GetRefreshResult(int equip_uid)
	{
		MsgResponseRefreshAttendantEquip res = null;
		_refreshDict.TryGetValue(equip_uid, out res);
		return res;
	}

}
