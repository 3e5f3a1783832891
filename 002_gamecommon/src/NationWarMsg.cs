/*
 * Connects national-war network messages to the model. The Req methods send requests, and the
 * listeners registered in Init take each response, pass its list to the city or rank helper of
 * NationWarModel, and then raise a matching event so views can refresh after the data is in place.
 * The model is fetched once in the constructor, so it must be resolvable before this object is
 * built.
 */
using ProtoBuf.Net;
using BRIBETEC.Linq;
using game_common.net_msg;
using UnityEngine;

/// <summary>
/// 国家战
/// </summary>
public class NationWarMsg : ModelBase {

	private NationWarModel _nationWarModel;

	public NationWarMsg() {
		_nationWarModel = ModelManager.Get<NationWarModel>();
	}

	/// <summary>
	/// Listeners are registered here rather than in the constructor, so responses are handled only
	/// after Init has run.
	/// </summary>
	public override void Init() {
		base.Init();
		RegistEvents();
	}

	public override void ClearOnChangeRole() {
		base.ClearOnChangeRole();
	}

	private void RegistEvents() {
		EventManager.Regist(EventEnum.selfPlayerCreated, this.ListenSelfPalyerCreated);
		MsgRouter.instance.AddMsgListener<MsgResponseNationWarShow>(ListenNationWarInfoUpdate);
		MsgRouter.instance.AddMsgListener<MsgResponseNationWarDamageRank>(ListeNationWarDamageRank);
		MsgRouter.instance.AddMsgListener<MsgResponseNationWarScoreRank>(ListenNationWarScoreRank);
		MsgRouter.instance.AddMsgListener<MsgResponseCrossWorldLevel>(ListenNationWarServerWorldLevel);
	}

	void ListenSelfPalyerCreated(object obj) {
	}

	public void ReqNationWarInfo() {
		NetManager.SendMsg(new MsgRequestNationWarShow());
	}
	
	void ListenNationWarInfoUpdate(Msg msg, BaseConnector connector) {
		var info = msg as MsgResponseNationWarShow;
		// The data is stored before the event is sent, so listeners read the new city state.
		_nationWarModel.CityHelper.SetData(info.city_list);
		EventManager.Send(EventEnum.OnNationWarInfoUpdate, null);
	}

	/// <summary>
	/// This only sends the request; this class registers no listener for an enter response.
	/// </summary>
	public void ReqEnterNationWar(int id) {
		NetManager.SendMsg(new MsgRequestEnterNationWarCity { city_id = id });
	}

	public void ReqNationWarScoreRank() {
		NetManager.SendMsg(new MsgRequestNationWarScoreRank());
	}

	void ListenNationWarScoreRank(Msg msg, BaseConnector connector) {
		var info = msg as MsgResponseNationWarScoreRank;
		_nationWarModel.RankHelper.UpdateScoreRank(info.score_rank);
		EventManager.Send(EventEnum.OnNationWarScoreUpdate, null);
	}

	public void ReqNationWarDamageRank() {
		NetManager.SendMsg(new MsgRequestNationWarDamageRank());
	}
	
	void ListeNationWarDamageRank(Msg msg, BaseConnector connector) {
		var info = msg as MsgResponseNationWarDamageRank;
		_nationWarModel.RankHelper.UpdateDamageRank(info.damage_rank);
		EventManager.Send(EventEnum.OnNationWarDamageUpdate, null);
	}

	public void ReqNationWarServerWorldLevel() {
		NetManager.SendMsg(new MsgRequestCrossWorldLevel());
	}

	void ListenNationWarServerWorldLevel(Msg msg, BaseConnector connector) {
		var info = msg as MsgResponseCrossWorldLevel;
		// Replaces the server world-level list, sorted by level descending and then by server id.
		_nationWarModel.CityHelper.UpdateServerWorldLevelInfo(info.level_list);
		EventManager.Send(EventEnum.OnNationWarServerWorldLevelUpdate, null);
	}
}
