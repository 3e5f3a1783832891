/*
 * Builds a MsgBreakLawInformRequest from the reported player id, type, reason id, text and the
 * optional extra string, then sends it through NetManager. Init only defers to the base.
 */
using UnityEngine;
using game_common.net_msg;

public class ReportModel : ModelBase
{
	public override void Init()
	{
		base.Init();
	}

    /// <summary>
    /// 申请报告
    /// </summary>
    public void ReqReport(uint playerId, int type, int reasonId,string context,string param="")
    {
        MsgBreakLawInformRequest request = new MsgBreakLawInformRequest();
        request.break_law_id = playerId;
        request.break_law_uid = param;
        request.context = context;
        request.reason_id = reasonId;
        request.type = type;
        NetManager.SendMsg(request);
    }
}
