/*
 * Reports client telemetry to the server through NetManager. After Init registers for the
 * self-player-created event, the handler gathers device, screen, network and patch-version details
 * through SDK calls and sends them in a login log request. The other two public methods send error
 * text with its stack, and key-point event ids. Each request is built fresh and sent at once;
 * nothing is kept between calls.
 */
using UnityEngine;

using game_common;
using game_common.net_msg;
public class LogModel : ModelBase
{
    public override void Init()
    {
        base.Init();
        EventManager.Regist(EventEnum.selfPlayerCreated, SelfCreatedUpLogInfo);
    }

    private void SelfCreatedUpLogInfo(object data)
    {
        // The event payload must be a RoleSelf; any other type makes this cast throw.
        RoleSelf roleSelf = (RoleSelf)data;
        uint playerId = roleSelf.RoleBaseData.SyncData.playerid;
        MobileInfo mobileInfo = new MobileInfo();
        mobileInfo.did = SystemInfo.deviceUniqueIdentifier;
        string os = "";
        string version = "";
        string device = "";
        string deviceType = "";
        string mobileNetworkOperators = "";
        string netWorkingMode = "";
        string currentOs = SystemInfo.operatingSystem;
        version = SDK.Call<string>("GetOsVersion");
        device = SDK.Call<string>("GetPhoneBrand");
        deviceType = SDK.Call<string>("GetPhoneType");
        mobileNetworkOperators = SDK.Call<string>("GetOperator");
        netWorkingMode = GlobalDefine.GetNetWorkName(SDK.Call<int>("getNetworkType"));
        os = "android";
        mobileInfo.os = os;
        mobileInfo.os_version = version;
        mobileInfo.device = device;
        mobileInfo.device_type = deviceType;
        // Resolution is sent as width*height in pixels, e.g. 1920*1080.
        mobileInfo.screen = Screen.width + "*" + Screen.height;
        mobileInfo.mobile_network_operators = mobileNetworkOperators;
        mobileInfo.networking_mode = netWorkingMode;
        mobileInfo.client_version = GlobalDefine._patchVer;
        OnMsgLoginLogRequest(playerId, mobileInfo);
    }

    public void OnMsgLoginLogRequest(uint playerID, MobileInfo info)
    {
        MsgLoginLogRequest request = new MsgLoginLogRequest();
        // The unsigned player id is narrowed to int for the message field.
        request.playerid = (int)playerID;
        request.mobile_data = info;
        NetManager.SendMsg(request);
    }

    public void ReqErrorLogStr(string log, string stack = "")
    {
        MsgClientErrorInfo request = new MsgClientErrorInfo();
        request.error_des = log;
        request.error_info = stack;
        NetManager.SendMsg(request);
    }

	/// <summary>
	/// 关键节点玩家日志
	/// </summary>
	/// <param name="eventId">Identifier.</param>
	public void MsgLogEventRequest(int eventId)
	{
        // Event ids above 800066 are dropped without sending anything.
        if (eventId > 800066)
        {
            return;
        }
		MsgLogEventRequest request = new MsgLogEventRequest();
		request.event_id = eventId;		
		NetManager.SendMsg(request);
	}
}
