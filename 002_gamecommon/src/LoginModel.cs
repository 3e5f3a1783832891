/*
 * Runs the account login and server-selection flow and keeps the data the server list window
 * shows. Init builds a lookup of platform configs keyed by gameId, platform id and channel, and
 * registers the network and event handlers. InitServerInfo must set serverInfo before any connect,
 * login or list call, since nearly every method reads serverInfo.loginServerInfo. A connect goes
 * SDKRequestConnect, RequestLoginBySDK, Connect; when the TCP client reports connected, OnConnect
 * sends the login request, and the response either waits for role creation or asks to enter the
 * scene through RequestLoginScene. A disconnect before login sets connectFaild so the next attempt
 * rotates ports through Reconnect, with a bounded number of automatic retries. The
 * Init*ServerGroupInfoList methods pair servers into groups filed by page key, and the
 * account-info methods search the page last chosen through GetServerGroupInfoByIndex.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using game_common.net_msg;
using MiniJSON;
using UnityEngine;

public class LoginModel : ModelBase
{
    /// <summary>
    /// Set true when a login response asks for role creation or a role is created; cleared on every
    /// login response before its result is checked, and by ClearOnChangeRole.
    /// </summary>
    static private bool _isnewRole;
    public static bool isnewRole
    {
        get { return LoginModel._isnewRole; }
    }


    public static int PLATFORM_ID_4399 = 1;
    /// <summary>
    /// Overwritten with account_id on every login response, whatever its result.
    /// </summary>
    public static uint ROLE_ID = 0;
    /// <summary>
    /// Counts disconnects before login while auto-reconnect is on. It starts at 1 and is
    /// incremented before the limit check, so the values 2 and 3 retry and 4 gives up; only
    /// ResetDisconnectToConnectCount sets it back to 1.
    /// </summary>
    private int _disconnectToConnectCount = 1;
    /// <summary>
    /// Incremented by each Connect and reset to 1 by OnConnect and ClearOnChangeRole; Reconnect
    /// switches to the alternate host whenever it is a multiple of 3.
    /// </summary>
    private int _connentServerCount = 1;

    public CreateRoleInfo createRoleInfo;

    public ServerInfo serverInfo;

    /// <summary>
    /// Server-issued code copied from the login or create-role response and echoed in the
    /// create-role and enter-scene requests.
    /// </summary>
    public int verifycode;

    public int reloginCode;

    public string accountName = "";

    private int _reconnectCount;


    /// <summary>
    /// True once the server accepted a login or created a role; while false, a new connection sends
    /// the SDK login request and the disconnect handler runs its retry logic.
    /// </summary>
    public bool loginSuccess;

    private ServerState _serverState;

    /// <summary>
    /// One-shot flag: the next login request goes out with justauth 1 and the flag is then cleared
    /// by the sender.
    /// </summary>
    public bool isJustauth = false;

    public uint selPlayerid = 0;

    public LoginServerInfo lastLoginServerInfo;

    /// <summary>
    /// Zero means no response has set it, so the getter falls back to parsing oriId of the current
    /// login server; assigning 0 restores that fallback.
    /// </summary>
    public uint loginedServerForeId
    {
        get
        {
            if (_loginedServerForeId != 0)
            {
                return _loginedServerForeId;
            }
            else
            {
                // Str2UInt turns the string oriId into the numeric server id.
                return StringUtil.Str2UInt(serverInfo.loginServerInfo.oriId);
            }
        }
        set { _loginedServerForeId = value; }
    }
    private uint _loginedServerForeId = 0;

    /// <summary>
    /// Uses the same zero-means-unset fallback to oriId as loginedServerForeId.
    /// </summary>
    public uint originServerForeId
    {
        get
        {
            if (_originServerForeId != 0)
            {
                return _originServerForeId;
            }
            else
            {
                return StringUtil.Str2UInt(serverInfo.loginServerInfo.oriId);
            }
        }
        set { _originServerForeId = value; }
    }
    private uint _originServerForeId = 0;

    /// <summary>
    /// Config row for this client's platform, game and channel, resolved once in Init; null when
    /// the game id has no entry.
    /// </summary>
    public ConfigCompanyandasciitoplatformid platSettingCfg
    {
        get { return _platSettingCfg; }
    }

    /// <summary>
    /// 数据表：公司和包序id
    /// </summary> 
    private ConfigCompanyandasciitoplatformid _platSettingCfg;

    /// <summary>
    /// Server list URL configs keyed by ID; Init keeps the first row it meets for a duplicate ID.
    /// </summary>
    public Dictionary<int, ConfigServerlisturl> serverUrlConfigDic = new Dictionary<int, ConfigServerlisturl>();

    /// <summary>
    /// Set by a disconnect; the next RequestLoginBySDK or OnMsgRequestConnect then calls Reconnect
    /// to move to another port and clears it.
    /// </summary>
    public bool connectFaild;

    /// <summary>
    /// When true, a failed connection before login retries through SDKRequestConnect instead of
    /// only showing a message.
    /// </summary>
    public bool disconnectServerNeedAutoConnectServer { get; set; }

    /// <summary>
    /// Three-level lookup: gameId, then platform id, then channel id; filled in Init and read by
    /// GetPlatformSettingCfg.
    /// </summary>
    private Dictionary<string, Dictionary<int, Dictionary<string, ConfigCompanyandasciitoplatformid>>> _platformSettingCfgDic =
        new Dictionary<string, Dictionary<int, Dictionary<string, ConfigCompanyandasciitoplatformid>>>();

    private int testServerIndex;
    /// <summary>
    /// Set true on every login response.
    /// </summary>
    public bool isSendLog;
    /// <summary>
    /// Last login response, kept after OnMsgResponseLogin returns.
    /// </summary>
    private MsgResponseLogin _loginMsg;
    /// <summary>
    /// Port index first chosen by RequestLoginBySDK; Connect only prints it in test builds.
    /// </summary>
    private int origiIndex;
    /// <summary>
    /// Current index into portList; RequestLoginBySDK seeds it from the uid hash and Reconnect
    /// advances it.
    /// </summary>
    private int firstIndex;

    public int connentServerCount
    {
        get
        {
            return _connentServerCount;
        }
        set
        {
            _connentServerCount = value;
        }
    }

    //登陆页中所有的服务器列表信息
    public List<ServerGroupInfo> serverGroupInfoList = new List<ServerGroupInfo>();

    //推荐服列表
    public List<ServerGroupInfo> recommendServerGroupInfoList = new List<ServerGroupInfo>();
    //历史列表
    public List<ServerGroupInfo> historyServerGroupInfoList = new List<ServerGroupInfo>();
    //内测列表
    public List<ServerGroupInfo> innserTestServerGroupInfoList = new List<ServerGroupInfo>();
    //服务器分页数据
    public Dictionary<int, List<ServerGroupInfo>> serverGroupPageIndexInfoListDic = new Dictionary<int, List<ServerGroupInfo>>();
    //记录每个服务器是否点击
    public Dictionary<string, bool> serverMarkDic = new Dictionary<string, bool>();
    //页签列表信息
    public List<ServerGroupTitleInfo> serverGroupTitleInfoList = new List<ServerGroupTitleInfo>();
    //历史登陆列表
    private List<object> _historyLoginServerStrObjList = new List<object>();

    /// <summary>
    /// Servers per page of the server list; both the page grouping and the page titles divide by
    /// it.
    /// </summary>
    private int _pageCount = 50;

    /// <summary>
    /// Read from the platform wrapper and the SDK in Init to pick _platSettingCfg.
    /// </summary>
    private int platformId = 1;
    private string gameId = "";
    private string channelId = "";

    /// <summary>
    /// Each flag lets one SDK log call fire once per role; ClearOnChangeRole re-arms both.
    /// </summary>
    private bool _isLogEnterGame = true;
    private bool _isCanLogClickEnterAndSelectServer = true;

    //历史登陆列表存储路径
    private string _recordPath = Application.persistentDataPath + "/loginServerInfoRecord/loginServerRecord.json";

    /// <summary>
    /// Name from the last create-role request, kept until the response so it can go into the SDK
    /// log and test message.
    /// </summary>
    private string _createRoleName = string.Empty;
    /// <summary>
    /// Deduplicated server ids in last-login order, rebuilt by InitHistoryServerGroupInfoList from
    /// the saved string.
    /// </summary>
    private List<string> _lastLoginServerIdList;

    //默认的第一页
    private int _curPage;

    /// <summary>
    /// Page key last passed to GetServerGroupInfoByIndex; the account-info methods search that page
    /// first.
    /// </summary>
    public int curPage
    {
        get { return _curPage; }
    }

    /// <summary>
    /// Working reference to the page list the account-info methods are editing.
    /// </summary>
    private List<ServerGroupInfo> _tempServerGroupInfoList;

    private List<ServerGroupInfo> _serverGroupInfoTempList = new List<ServerGroupInfo>();

    /// <summary>
    /// Builds the config lookups, resolves this client's platform config and registers every
    /// message and event handler this model uses.
    /// </summary>
    public override void Init()
    {
        platformId = AndroidJavaUtil.PlatformId;
        gameId = AndroidJavaUtil.GameId;
        channelId = SDK.GetConstChannel();
        createRoleInfo = new CreateRoleInfo();
        MsgRouter.instance.AddMsgListener<MsgConnectStateChange>(OnMsgConnectStateChange);
        EventManager.Regist(EventEnum.onMainDestroy, OnQuitGame);

        List<ConfigBase> tempList = ConfigManager.GetConfigs<ConfigCompanyandasciitoplatformid>();
        // Each branch creates whichever levels of the nested lookup are missing; the assignment
        // after the branches means a later row with the same gameId, platId and channelId replaces
        // an earlier one.
        for (int i = 0; i < tempList.Count; i++)
        {
            ConfigCompanyandasciitoplatformid tempCfg = tempList[i] as ConfigCompanyandasciitoplatformid;

            if (!_platformSettingCfgDic.ContainsKey(tempCfg.gameId))
            {
                _platformSettingCfgDic.Add(tempCfg.gameId, new Dictionary<int, Dictionary<string, ConfigCompanyandasciitoplatformid>>());
                _platformSettingCfgDic[tempCfg.gameId].Add(tempCfg.platId, new Dictionary<string, ConfigCompanyandasciitoplatformid>());
                _platformSettingCfgDic[tempCfg.gameId][tempCfg.platId].Add(tempCfg.channelId, tempCfg);
            }
            else
            {
                if (!_platformSettingCfgDic[tempCfg.gameId].ContainsKey(tempCfg.platId))
                {
                    _platformSettingCfgDic[tempCfg.gameId].Add(tempCfg.platId, new Dictionary<string, ConfigCompanyandasciitoplatformid>());

                    _platformSettingCfgDic[tempCfg.gameId][tempCfg.platId].Add(tempCfg.channelId, tempCfg);
                }
                else
                {
                    if (!_platformSettingCfgDic[tempCfg.gameId][tempCfg.platId].ContainsKey(tempCfg.channelId))
                    {
                        _platformSettingCfgDic[tempCfg.gameId][tempCfg.platId].Add(tempCfg.channelId, tempCfg);
                    }
                }
            }

            _platformSettingCfgDic[tempCfg.gameId][tempCfg.platId][tempCfg.channelId] = tempCfg;
        }

        // Uses the ids read above; returns null when the game id is unknown.
        _platSettingCfg = GetPlatformSettingCfg(platformId, gameId, channelId);
        List<ConfigBase> tempList2 = ConfigManager.GetConfigs<ConfigServerlisturl>();
        for (int i = 0; i < tempList2.Count; i++)
        {
            ConfigServerlisturl tempCfg = tempList2[i] as ConfigServerlisturl;
            if (!serverUrlConfigDic.ContainsKey(tempCfg.ID))
                serverUrlConfigDic.Add(tempCfg.ID, tempCfg);
        }

        AddSocketListener();

        // The handler unregisters itself on first call, so its prefab preload is sent once.
        EventManager.Regist(EventEnum.onWndLoadingShow, OnWndLoadingShow);
    }

    public void InitServerInfo()
    {
        // Must run before any connect, login or server list method, since they all read
        // serverInfo.loginServerInfo.
        serverInfo = Singleton<ServerInfo>.instance;
        serverInfo.UpdateInfo();
    }

    private void OnMsgConnectStateChange(ProtoBuf.Net.Msg message, BaseConnector connector)
    {
        MsgConnectStateChange msg = message as MsgConnectStateChange;
        // State changes of other connectors are ignored; only the main TCP client drives login.
        if (connector == NetManager.TcpClient)
        {
            if (msg.NewState == BaseConnector.CS_CONNECTED)
            {
                OnConnect();
            }
            else if (msg.NewState == BaseConnector.CS_NOTCONNECT)
            {
                OnMsgDisconnect(msg, connector);
            }
        }
    }

    /// <summary>
    /// 添加登录相关socket侦听器
    /// </summary>
    void AddSocketListener()
    {
        // Each login-server response type goes to one handler below; account creation arrives as
        // an event instead of a message.
        MsgRouter.instance.AddMsgListener<MsgResponseLogin>(OnMsgResponseLogin);
        MsgRouter.instance.AddMsgListener<MsgResponseCreateRoleResult>(OnResponseCreateRoleResult);
        MsgRouter.instance.AddMsgListener<MsgErrorInfo>(OnReponseError);
        MsgRouter.instance.AddMsgListener<MsgSuccInfo>(OnResponseSuccesss);
        MsgRouter.instance.AddMsgListener<MsgResponeFNPlayerInfo>(OnMsgResponeFNPlayerInfo);

        MsgRouter.instance.AddMsgListener<MsgReqRoleListOfServerResp>(OnMsgReqRoleListOfServerResp);
        MsgRouter.instance.AddMsgListener<MsgReqDelRoleResp>(OnMsgReqDelRoleResp);

        MsgRouter.instance.AddMsgListener<MsgAccountVerifyResp>(OnMsgAccountVerifyResp);

        EventManager.Regist(EventEnum.selfPlayerCreated, OnAccountCreated);
    }

    /// <summary>
    /// Resets per-role state so a role change logs in afresh: the SDK login goes out on the next
    /// connect, the once-only SDK logs are re-armed and the connect counters restart;
    /// _disconnectToConnectCount is left as it is.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        _isnewRole = false;
        loginSuccess = false;
        isJustauth = false;
        _isLogEnterGame = true;
        _isCanLogClickEnterAndSelectServer = true;
        _createRoleName = string.Empty;

        _lastLoginServerIdList = null;
        _reconnectCount = 0;
        _connentServerCount = 1;
    }


    /// <summary>
    /// 向服务器发送角色列表消息
    /// </summary>    
    public void OnMsgReqRoleListOfServer(string platformid, string uid, uint forServerId)
    {
        // Asks for one account's roles on the given server; the answer arrives in
        // OnMsgReqRoleListOfServerResp.
        MsgReqRoleListOfServer msg = new MsgReqRoleListOfServer();
        msg.platformid = platformid;
        msg.uid = uid;
        msg.foreserverid = forServerId;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 收到服务器回复的角色列表消息
    /// </summary>
    /// <param name="kmsg"></param>
    private void OnMsgReqRoleListOfServerResp(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgReqRoleListOfServerResp msg = kmsg as MsgReqRoleListOfServerResp;
        string name = msg.username;
        uint forServerId = msg.foreserverid;
        List<RoleInfo> roleInfoList = msg.rolelist;
        UIManager.Instance.HideWnd<WndCircleMask>();
        // Stores the list on the matching group of the current page and, when the server is found
        // there and it has 3 or fewer roles, appends a placeholder role with playerid 0 to
        // roleInfoList itself.
        AddSeverGroupAccountInfoList(serverInfo.loginServerInfo, roleInfoList);
        UIManager.Instance.GetWndIntance<WndServerList>().UpdateItemCount(false);
        // The placeholder is only added when the server is found on the current page, so an empty
        // list here means the server was not found and the reply held no roles.
        if (roleInfoList.Count <= 0)
        {
            Log.LogError("返回角色列表数据有误，个数为：0");
            return;
        }

        var lastRolename = new StringBuilder();
        int count;
        // A trailing placeholder is not a real role, so it is left out of the count.
        if (roleInfoList[roleInfoList.Count - 1].playerid == 0)
        {
            count = roleInfoList.Count - 1;
        }
        else
        {
            count = roleInfoList.Count;
        }
        // Saved value is count|name|headid|level of the first role; roles A (head 2, level 30), B
        // and a placeholder give "2|A|2|30".
        lastRolename.Append(count.ToString());
        lastRolename.Append("|");
        lastRolename.Append(roleInfoList[0].rolename);
        lastRolename.Append("|");
        lastRolename.Append(roleInfoList[0].headid.ToString());
        lastRolename.Append("|");
        lastRolename.Append(roleInfoList[0].level.ToString());

        string SDKUid = SDK.uid;
        LocalSaveUtil.SetLocalDateToString("lastLoginAccount" + accountName + serverInfo.loginServerInfo.id, lastRolename.ToString());//无论离线登录还是聚合登录的保存角色信息以serverInfo.loginServerInfo.id为唯一key值         
    }

    /// <summary>
    /// 通知服务器删除某角色
    /// </summary>    
    public void OnMsgReqDelRole(uint serverId, uint playerId)
    {
        // The reply is handled by OnMsgReqDelRoleResp.
        MsgReqDelRole msgReqDelRole = new MsgReqDelRole();
        msgReqDelRole.foreserverid = serverId;
        msgReqDelRole.playerid = playerId;
        NetManager.SendMsg(msgReqDelRole);
    }

    /// <summary>
    /// 收到服务器回复的删除角色消息
    /// </summary>
    /// <param name="kmsg"></param>
    private void OnMsgReqDelRoleResp(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgReqDelRoleResp msg = kmsg as MsgReqDelRoleResp;
        uint forserverid = msg.foreserverid;
        uint playerid = msg.playerid;
        uint result = msg.result;

        switch (result)
        {
            case 0:
                {
                    break;
                }
            case 1:
                {
                    break;
                }
            default:
                {
                    break;
                }
        }
    }

    /// <summary>
    /// 收到服务器回复账号验证返回
    /// </summary>
    private void OnMsgAccountVerifyResp(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgAccountVerifyResp msg = kmsg as MsgAccountVerifyResp;
        string userName = msg.user_name;
        string uid = msg.uid;
        uint result = msg.result;
        // Result 0 means verified and requests the role list for the current login server with the
        // SDK platform id; 1 shows a message; other values are ignored.
        switch (result)
        {
            case 0:
                {
                    OnMsgReqRoleListOfServer(SDK.platformID.ToString(), uid, StringUtil.Str2UInt(serverInfo.loginServerInfo.id));//聚合登录一定有serverid
                    break;
                }
            case 1:
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001297));
                    break;
                }
            default:
                {
                    break;
                }
        }
    }


    private void OnConnect()
    {
        // A successful connection ends any retry sequence, so both counters restart.
        _reconnectCount = 0;
        _connentServerCount = 1;
        UIManager.Instance.HideWnd<WndCircleMask>();
        // Cross-server login takes over when CrossServerModel asks for it; otherwise the SDK login
        // request is only sent while no login has succeeded yet.
        if (ModelManager.Get<CrossServerModel>().shouldCrossLogin)
        {
            ModelManager.Get<CrossServerModel>().ReqMsgCrossLogin();
        }
        else
        {
            if (!loginSuccess) //主角已经登陆了认为是重连
            {
                ReqLoginBySDK();  
            }
        }
        // Sent on every successful connection, cross-server or not.
        EventManager.Send(EventEnum.onConnectServerSuc, null);
    }

    public void ResetDisconnectToConnectCount()
    {
        _disconnectToConnectCount = 1;
    }

    private void OnMsgDisconnect(MsgConnectStateChange msg, BaseConnector connector)
    {
        Debug.LogError("OnMsgDisconnect");
        // Makes the next connect attempt go through Reconnect so a different port is tried.
        connectFaild = true;

        // Disconnects after login are not handled here; only pre-login failures with reason 0 or 2
        // are.
        if (!loginSuccess)
        {
            //如果连接失败(NETSTREAM_ERROR_CONNECT)或者连接超时NETSTREAM_ERROR_CONNECTION_TIMEDOUT 
            if ((NetManager.TcpClient.Reason == 0 || NetManager.TcpClient.Reason == 2))
            {
                EventManager.Send(EventEnum.OnServerClose);
                // A server under update shows its tip and stops here with no retry.
                if (serverInfo.loginServerInfo.isUpdating)
                {
                    if (UIManager.Instance.GetWndIntance<WndCircleMask>().IsVisible)
                    {
                        UIManager.Instance.HideWnd<WndCircleMask>();
                    }
                    UIManager.Instance.GetWndIntance<WndNotEnoughCommonConfirm>().SetInfo("", serverInfo.loginServerInfo.tip, LanguageManager.GetWord(1000041), null);
                    return;
                }

                // Reports when the connection that failed was to the alternate host, which Connect
                // uses on a multiple-of-3 attempt, except where GamePlatform.isYYBPlatform holds.
                if (!GamePlatform.isYYBPlatform(platformId) && NetManager.TcpClient.remoteHost == serverInfo.loginServerInfo.tecentHost)
                {
                    string contentStr = string.Format("login model connect failed ip:{0} port:{1} original ip:{2}", NetManager.TcpClient.remoteHost, NetManager.TcpClient.remotePort, serverInfo.loginServerInfo.ip);
                    APM.Send(APMCode.connectBgpFailed_1201, contentStr);

                    Debug.LogError("BGP链接失败上报APM： " + contentStr);
                }

                if (disconnectServerNeedAutoConnectServer)
                {
                    // Starting at 1 and incremented before the check, the first disconnect gives 2
                    // and the second 3, both of which retry; the third gives 4, shows the failure
                    // message and sends onLoginAutoConnectCountOver.
                    _disconnectToConnectCount++;
                    Debug.LogError("_disconnectToConnectCount: " + _disconnectToConnectCount);
                    if (_disconnectToConnectCount <= 3)
                    {
                        UIManager.Instance.GetWndIntance<WndCircleMask>().Show(LanguageManager.GetWord(7, _disconnectToConnectCount), false);
                        SDKRequestConnect();
                    }
                    else
                    {

                        QuickTips.ShowMsg(LanguageManager.GetWord(1001298));
                        UIManager.Instance.HideWnd<WndCircleMask>();

                        EventManager.Send(EventEnum.onLoginAutoConnectCountOver);
                    }
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001298));
                }
            }
        }
    }

    /// <summary>
    /// 尝试重连服务器
    /// </summary>
    public void Reconnect()
    {
        // Moves to the next port in portList, wrapping from the last to index 0; with 4 ports,
        // index 3 becomes 0.
        int count = serverInfo.loginServerInfo.portList.Count;
        bool useBGP = false;
        // Connect increments _connentServerCount and OnConnect resets it to 1, so after the first
        // Connect it is 2: the next Reconnect runs at 2 on a normal port, the one after at 3 on
        // the alternate host, then again at 6, 9 and so on.
        if (_connentServerCount % 3 == 0)
        {
            useBGP = true;
        }

        if (firstIndex == count - 1)
        {
            firstIndex = 0;
        }
        else
        {
            firstIndex++;
        }
        Connect(firstIndex, useBGP);
        _reconnectCount++;
    }

    private void OnReponseError(ProtoBuf.Net.Msg kMsg, BaseConnector connector)
    {
        var msg = kMsg as MsgErrorInfo;
        // Every error code is forwarded as onCreateSameName; listeners decide what it means.
        EventManager.Send(EventEnum.onCreateSameName, msg.error_code);
    }

    private void OnResponseSuccesss(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        var msg = m as MsgSuccInfo;

        // SuccessCodeManager turns the success message into text, shown as a tip.
        var errorString = SuccessCodeManager.GetSuccessCode(msg);
        QuickTips.ShowMsg(errorString);
    }

    /// <summary>
    /// 向服务器发送建立连接请求
    /// </summary>
    public void OnMsgRequestConnect()
    {
        //connectFaild 指尝试过不使用BGP可是链接失败了   第一次尝试链接 需要的是第一个ip链接
        if (!connectFaild)
        {
            // The first attempt picks a port from the device id: the sum of its character codes
            // modulo the port count, so "ab" gives 97 + 98 = 195, and with 4 ports 195 % 4 = 3;
            // the same device lands on the same port as long as the port count stays the same.
            string deviceStr = SystemInfo.deviceUniqueIdentifier;
            Debug.Log(deviceStr);
            char[] charArray = deviceStr.ToCharArray();
            int deviceInt = 0;
            for (int i = 0; i < charArray.Length; i++)
            {
                int asciiIndex = charArray[i];
                deviceInt += asciiIndex;
            }
            // portList must not be empty, or the modulo divides by zero.
            int testServerIndex = deviceInt % serverInfo.loginServerInfo.portList.Count;
            this.testServerIndex = testServerIndex;
            Connect(testServerIndex, false);
        }
        else
        {
            Reconnect();
            // Cleared after Reconnect, so only the attempt right after a failure rotates the port
            // unless another disconnect sets it again.
            connectFaild = false;
        }
    }
    /// <summary>
    /// Direct login request; justauth is 1 when isJustauth is set, which is then cleared, and 0
    /// otherwise, with the same player and server ids either way.
    /// </summary>
    public void OnMsgRequestLogin()
    {
        MsgRequestLogin msg = new MsgRequestLogin();

        msg.user_name = serverInfo.accountName;
        msg.pwd = "123456";
        msg.server_id = "1";
        msg.platform_id = 2001;
        msg.flag = "YOUR_LOGIN_FLAG";
        msg.is_adult = 1;
        msg.login_ip = Ip;
        // Seconds since 1970 as computed by Senconds.
        msg.login_time = Senconds;
        msg.code_version = "1.0.0.0";
        msg.packagename = "editor";
        if (isJustauth)
        {
            msg.selplayerid = this.selPlayerid;
            msg.foreserverid = StringUtil.Str2UInt(serverInfo.loginServerInfo.id);
            msg.justauth = 1; //just auth then return
            isJustauth = false;
        }
        else
        {
            msg.selplayerid = this.selPlayerid;
            msg.foreserverid = StringUtil.Str2UInt(serverInfo.loginServerInfo.id);
            msg.justauth = 0; //normal login
        }
        NetManager.SendMsg(msg);
    }

    private void OnMsgResponseLogin(ProtoBuf.Net.Msg kMsg, BaseConnector connector)
    {
        isSendLog = true;
        _loginMsg = kMsg as MsgResponseLogin;
        MsgResponseLogin msg = _loginMsg;
        int result = msg.result;
        uint accountId = msg.account_id;
        // These fields are updated before the result is checked, so even a rejected login replaces
        // ROLE_ID, verifycode, reloginCode and the logged-in server id.
        ROLE_ID = _loginMsg.account_id;
        verifycode = msg.verifycode;
        createRoleInfo.useId = accountId;
        reloginCode = msg.relogincode;
        Debug.Log("msgResponseLogin.logined_server_fore_id: " + msg.logined_server_fore_id);
        loginedServerForeId = msg.logined_server_fore_id;
        EventManager.Send(EventEnum.getRoleId, accountId);
        _isnewRole = false;

        switch (result)
        {
            // Result 0 accepts the login: isnew 0 hands createRoleInfo to onResponseLogin for role
            // creation and marks the role new, and any other isnew enters the scene directly.
            case 0:
                {
                    loginSuccess = true;
                    if (msg.isnew == 0)
                    {
                        EventManager.Send(EventEnum.onResponseLogin, createRoleInfo);
                        _isnewRole = true;
                        GlobalDefine.isNewer = true;
                    }
                    else
                    {
                        GlobalDefine.isNewer = false;
                        RequestLoginScene(accountId);
                    }
                    break;
                }
            // Results 1, 2 and 4 show fixed messages, 3 explains why the server is closed, and
            // values not listed do nothing beyond the field updates above.
            case 1:
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001299));
                    break;
                }
            case 2:
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001300));
                    break;
                }
            case 3:
                {
                    // When the server is neither unopened nor updating, result 3 shows nothing.
                    if (serverInfo.loginServerInfo.serverOpenStatus == ServerOpenStatus.notOpen)
                    {
                        QuickTips.ShowMsg(serverInfo.loginServerInfo.OpenServerTimeDes());
                    }
                    else if (serverInfo.loginServerInfo.isUpdating)
                    {
                        UIManager.Instance.GetWndIntance<WndNotEnoughCommonConfirm>().SetInfo("", serverInfo.loginServerInfo.tip, LanguageManager.GetWord(1000041), null);
                    }
                    break;
                }
            case 4:
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001301));
                    break;
                }
        }
    }

    public void OnMsgRequestCreateRole(string roleName, int modelId, int sex, int career, float h, float s, float v)
    {
        // Kept for the create-role response log.
        _createRoleName = roleName;
        var msg = new MsgRequestCreateRole();
        msg.player_name = roleName;

        //可能有bug 总共三个模型 0 2 4 战士modelId是0 只有一个性别 所以直接传参模型出错 法师和猎人必需传入模型Id 只能查表                                        
        int tempModelId = 1;
        // Scans all career configs and keeps the ID of the last row whose ModelId equals modelId +
        // career and whose CareerId equals career; modelId 2 with career 2 needs ModelId 4, and
        // with no match the request goes out with model_id 1.
        List<ConfigBase> tempList = ConfigManager.GetConfigs<ConfigCareerconfig>();
        for (int i = 0; i < tempList.Count; i++)
        {
            ConfigCareerconfig tempCfg = tempList[i] as ConfigCareerconfig;
            if (tempCfg.ModelId == modelId + career && tempCfg.CareerId == career)
            {
                tempModelId = tempCfg.ID;
            }
        }

        msg.model_id = tempModelId;

        msg.sex = sex;
        msg.career = career;
        msg.verifycode = verifycode;
        msg.h = h;
        msg.s = s;
        msg.v = v;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Unlike OnMsgRequestCreateRole, the caller passes the career config ID directly as model_id.
    /// </summary>
    public void OnMsgRequestCreateRoleII(string name, int careerCfgId, int sex, int careerId, float h, float s, float v)
    {
        _createRoleName = name;
        MsgRequestCreateRole msgCreateRole = new MsgRequestCreateRole();
        msgCreateRole.player_name = name;
        msgCreateRole.model_id = careerCfgId;
        msgCreateRole.sex = sex;
        msgCreateRole.career = careerId;
        msgCreateRole.verifycode = verifycode;
        msgCreateRole.h = h;
        msgCreateRole.s = s;
        msgCreateRole.v = v;

        NetManager.SendMsg(msgCreateRole);
    }

    void OnResponseCreateRoleResult(ProtoBuf.Net.Msg kMsg, BaseConnector connector)
    {
        var msg = kMsg as MsgResponseCreateRoleResult;
        // Result 1 only drops the pending name and the new-role flag; any other result is handled
        // as a created role.
        if (1 == msg.result)
        {
            _createRoleName = string.Empty;
            _isnewRole = false;
        }
        else
        {
            // Stores the new role's codes, marks login done and asks to enter the scene;
            // _createRoleName is cleared only after the SDK log and test message have used it.
            loginSuccess = true;
            _isnewRole = true;
            reloginCode = msg.relogincode;
            Debug.Log("LoginModel:OnResponseCreateRoleResult set reloginCode "+reloginCode);
            verifycode = msg.verifycode;
            createRoleInfo.useId = msg.player_id;
            loginedServerForeId = msg.logined_server_fore_id;

            EventManager.Send(EventEnum.getRoleId, msg.player_id);
            SDK.LogCreateRole(msg.player_id.ToString(),_createRoleName, serverInfo.loginServerInfo.id.ToString(), serverInfo.loginServerInfo.name);
            if (Define._isTest)
            {
                string strInfo = string.Format(LanguageManager.GetWord(1001302), msg.player_id, _createRoleName);
                LogUtil.Log(strInfo, false);
                QuickTips.ShowMsg(strInfo);
            }
            RequestLoginScene(msg.player_id);
            EventManager.Send(EventEnum.onResponseCreateRoleSuccess, msg.player_id);
            _createRoleName = string.Empty;

            // Queues the newbie window for preloading.
            EventManager.Send(EventEnum.addPreloadAsset,GlobalDefine.NewbierWnd);
        }
    }

    void RequestLoginScene(uint playerId)
    {
        // Sends the enter-scene request for a player, then moves the current server to the front
        // of the saved last-login list.
        if (UIManager.Instance.GetWndIntance<WndServerList>().IsVisible)
        {
            UIManager.Instance.HideWnd<WndServerList>();
        }

        string serverCountName = GetServerCountName();
        string severName = serverInfo.loginServerInfo.name;
        string serverId = serverInfo.loginServerInfo.id;
        string lastLoginServerName = LocalSaveUtil.GetLocalDateToString("lastLoginServer", "");

        // This local list shadows the field of the same name, so the field built by
        // InitHistoryServerGroupInfoList is not changed here.
        var _lastLoginServerIdList = StringUtil.FormatStr2List(lastLoginServerName, '|');
        

        var now = DateTime.Now;
        long time = now.ToFileTimeUtc();
        MsgRequestLoginScene msgCreateSuccess = new MsgRequestLoginScene();
        msgCreateSuccess.playerid = playerId;
        msgCreateSuccess.verifycode = verifycode;
        msgCreateSuccess.clientserverid = serverCountName;
        msgCreateSuccess.servername = severName;

        NetManager.SendMsg(msgCreateSuccess);

        LocalNotification.InitNotice();
        {
            // Moves the id to the front: a parsed list 5, 3 with current server 3 becomes 3, 5 and
            // is saved as "3|5|", while a new id 7 on the same list gives "7|5|3|".
            int index = _lastLoginServerIdList.FindIndex(id => id == serverId);
            if (index == -1)
            {
                _lastLoginServerIdList.Insert(0, serverId);
            }
            else
            {
                _lastLoginServerIdList.RemoveAt(index);
                _lastLoginServerIdList.Insert(0, serverId);
            }

            {
                var sb = StringBuilderCache.Acquire(256);
                {
                    // Each id is followed by "|", so the saved string ends with one;
                    // InitHistoryServerGroupInfoList trims it off.
                    for (int i = 0; i < _lastLoginServerIdList.Count; i++)
                    {
                        sb.Append(_lastLoginServerIdList[i]);
                        sb.Append("|");
                    }
                    LocalSaveUtil.SetLocalDateToString("lastLoginServer", StringBuilderCache.GetStringAndRelease(sb));
                }
            }
        }
    }

    public void SaveLoginServerInfo()
    {
        // Writes the history list as pretty-printed JSON to _recordPath under persistentDataPath.
        string tempStr = MiniJSON.Json.SerializePretty(_historyLoginServerStrObjList);
        FileIO.Save(_recordPath, tempStr);
    }

    private string Ip { get { return "127.0.0.1"; } }

    /// <summary>
    /// Whole seconds from 1970-01-01 to now, truncated to int; the parsed date has no time zone and
    /// DateTime.Now is local, so the count runs from local midnight of that day.
    /// </summary>
    public int Senconds
    {
        get
        {
            TimeSpan ts = DateTime.Now - DateTime.Parse("1970-1-1");
            double ctime = ts.TotalSeconds;
            return (int)ctime;
        }
    }

    #region abroad
    public bool SDKRequestConnect()
    {
        // Returns false without connecting when the SDK is not ready, or when it is not logged in,
        // in which case an SDK login is started and a later call is needed to connect.
        bool sdkCanUse = true;
        if (!SDK.isSDKDone)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001303));
            sdkCanUse = false;
        }
        else if (!SDK.isSDKLogin)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001304));
            SDK.Login();
            sdkCanUse = false;
        }

        if (sdkCanUse)
        {
            RequestLoginBySDK();
        }
        return sdkCanUse;
    }
    #endregion

    /// <summary>
    /// Turns seconds since 1970 into local time: the 1970 date converted to local time plus utc
    /// seconds.
    /// </summary>
    public DateTime ConvertDatetime(int utc)
    {
        DateTime dt_1970 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        dt_1970 = dt_1970.AddSeconds(utc);   //秒
        return dt_1970;
    }

    /// <summary>
    /// 上次登录账户服务器IP、端口
    /// </summary>
    public static string AccountLastLoginIP
    {
        get
        {
            // PlayerPrefs gives an empty string and 0 when the "ip" and "port" keys are absent.
            return PlayerPrefs.GetString("ip");
        }
    }
    public static int AccountLastLoginPort
    {
        get
        {
            return PlayerPrefs.GetInt("port");
        }
    }


    /// <summary>
    /// Reads the last selected server id from a file under persistentDataPath; empty when the file
    /// does not exist.
    /// </summary>
    public static string GetServerId()
    {
        var serverId = "";
        if (File.Exists(LAST_SERVER_ID_TXT_PATH))
        {
            serverId = File.ReadAllText(LAST_SERVER_ID_TXT_PATH);
        }
        return serverId;
    }

    public static LoginServerInfo AccountLastLoginServerInfo
    {
        get
        {
            string serverId = GetServerId();
            // Looks up the server saved by SaveServerId in the game config.
            LoginServerInfo info = GameConfig.GetServerInfoByID(serverId);
            return info;
        }
    }

    /// <summary>
    /// 选择服务器
    /// </summary>    
    public static void SaveServerId(string serverId)
    {
        // Overwrites the file; Connect calls this with the server it connects to.
        string path = LAST_SERVER_ID_TXT_PATH;
        File.WriteAllText(path, serverId);
    }

    /// <summary>
    /// 保存的是在sdk登陆时选择服务器的服务器Id
    /// </summary>    
    public static void SaveServerIdBySDK()
    {
        // Starts from the saved id and replaces it with serverLastLogin from the SDK account JSON
        // whenever that JSON is present, then writes the result back; the JSON must then contain
        // that key.
        string serverId = string.Empty;
        if (File.Exists(LAST_SERVER_ID_TXT_PATH))
        {
            serverId = File.ReadAllText(LAST_SERVER_ID_TXT_PATH);
        }

        if (SDK.accountExtInJson != null)
        {
            var dic = Json.Deserialize(SDK.accountExtInJson) as Dictionary<string, object>;
            string newServerId = dic["serverLastLogin"].ToString();
            serverId = newServerId;
        }

        SaveServerId(serverId);
    }

    void OnAccountCreated(object obj)
    {
        // Runs when the local player is created; the SDK enter-game log and pay info request fire
        // once per role, until ClearOnChangeRole re-arms them.
        RoleModel model = ModelManager.Get<RoleModel>();
        ScenePlayer player = model.SelfScenePlayer;

        // 记录登录日志
        if (_isLogEnterGame)
        {
            SDK.LogEnterGame(player.playerid.ToString(), player.name, player.player.level.ToString(), serverInfo.loginServerInfo.id, serverInfo.loginServerInfo.name);
            ModelManager.Get<PayModel>().RequestRyPayInfo();
            _isLogEnterGame = false;
        }

        //设定OnLevelUp函数作为level改变的侦听器，用于上报升级事件
        RoleControl.MainRole.RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("level", OnLevelUp);
    }

    //index 连接请求使用的端口索引值
    private void Connect(int index, bool useBGP = false)
    {
        // Counted before connecting; Reconnect reads this count to choose the alternate host.
        _connentServerCount++;
        int i = index;
        string ip = "";
        int port = 0;
        // The normal path takes the configured ip and the port at index and writes them back to
        // loginServerInfo; the alternate path uses tecentHost and tecentPort and leaves
        // loginServerInfo as it was.
        if (!useBGP)
        {
            ip = serverInfo.loginServerInfo.ip;
            port = serverInfo.loginServerInfo.GetPortByIndex(i);
            serverInfo.loginServerInfo.ip = ip;
            serverInfo.loginServerInfo.port = port;
        }
        else
        {
            ip = serverInfo.loginServerInfo.tecentHost;
            port = StringUtil.Str2Int(serverInfo.loginServerInfo.tecentPort);

            APM.Send(APMCode.startBgp_1200, string.Format("ip:{0},port:{1}", ip, port));
        }

        if (Define._isTest)
            Debug.Log("ip:" + ip + "  port:" + port + " origiIndex:" + origiIndex);
        string serverId = GetServerId();

        LoginServerInfo lastInfo = GameConfig.GetServerInfoByID(serverId);


        // Only a disconnected client starts a new connection, whose success reaches OnConnect; an
        // open connection sends the SDK login at once.
        if (NetManager.TcpClient.State == BaseConnector.CS_NOTCONNECT)
        {
            NetManager.TcpClient.Connect(ip, port);
        }
        else
        {
            this.ReqLoginBySDK();
        }

        string sid = serverInfo.loginServerInfo.id;
        // The connected server becomes the one GetServerId returns next time.
        SaveServerId(sid);
    }

    public void RequestLoginBySDK()
    {
        // A normal attempt picks the port as the sum of the uid's character codes modulo the port
        // count, so uid "12" gives 49 + 50 = 99 and with 4 ports 99 % 4 = 3; after a failed
        // connection Reconnect moves to the next port instead.
        if (!connectFaild)
        {
            string userId = SDK.uid;
            char[] uidChars = userId.ToCharArray();
            //result hashId
            int hashId = 0;
            for (int i = 0; i < uidChars.Length; i++)
            {
                int asciiIndex = uidChars[i];
                hashId += asciiIndex;
            }
            firstIndex = hashId % serverInfo.loginServerInfo.portList.Count;
            origiIndex = firstIndex;
            Connect(firstIndex, false);
        }
        else
        {
            Reconnect();
            connectFaild = false;
        }
    }

    /// <summary>
    /// 向服务器发送SDK登陆请求
    /// </summary>
    void ReqLoginBySDK()
    {
        uint justauth = 0;
        if (isJustauth)
        {
            justauth = 1;
        }

        // SDK.accountExtInJson must parse to an object holding suidSignStr and timestamp; both
        // values go into the request.
        Dictionary<string, object> extInfo = Json.Deserialize(SDK.accountExtInJson) as Dictionary<string, object>;

        MsgRequestAbroadLogin msgLoginSDK = new MsgRequestAbroadLogin();
        msgLoginSDK.user_name = SDK.name == null ? string.Empty : SDK.name;
        msgLoginSDK.uid = SDK.uid;
        string verifyToken = extInfo["suidSignStr"].ToString();
        verifyToken = verifyToken == null ? string.Empty : verifyToken;
        msgLoginSDK.verifytoken = verifyToken;
        msgLoginSDK.selplayerid = selPlayerid;
        msgLoginSDK.foreserverid = StringUtil.Str2UInt(serverInfo.loginServerInfo.id);
        msgLoginSDK.justauth = justauth;
        msgLoginSDK.packagename = Application.bundleIdentifier;
        msgLoginSDK.gamename = GlobalDefine.LoginFix;
        string gameId = AndroidJavaUtil.GameId;
        msgLoginSDK.gameid = gameId;
        string timeStamp = extInfo["timestamp"].ToString();
        timeStamp = timeStamp == null ? string.Empty : timeStamp;
        msgLoginSDK.timestamp = timeStamp;

        NetManager.SendMsg(msgLoginSDK);
        Debug.LogError("####userName = " + msgLoginSDK.user_name + ",selplayerid = " + selPlayerid + ", foreserverid = " + msgLoginSDK.foreserverid + ", justauth = " + msgLoginSDK.justauth + ", packagename = " + msgLoginSDK.packagename + ", timestamp = " + msgLoginSDK.timestamp);

        // A justauth request consumes isJustauth so the next login is normal.
        if (justauth == 1)
        {
            isJustauth = false;
        }
    }

    void RequestIOSLogin(uint justTauth)
    {
        // Like the abroad request but with SDK.verifyToken and without the game name, game id or
        // timestamp fields.
        MsgRequestIOSLogin msgLoginSDK = new MsgRequestIOSLogin();
        msgLoginSDK.user_name = SDK.name;
        msgLoginSDK.uid = SDK.uid;
        msgLoginSDK.verifytoken = SDK.verifyToken;
        msgLoginSDK.selplayerid = selPlayerid;
        msgLoginSDK.foreserverid = StringUtil.Str2UInt(serverInfo.loginServerInfo.id);
        msgLoginSDK.justauth = justTauth;
        msgLoginSDK.packagename = Application.bundleIdentifier;
        NetManager.SendMsg(msgLoginSDK);
    }

    void RequestIOSXmLogin(uint justTauth)
    {
        MsgRequestAbroadLogin msgLoginSDK = new MsgRequestAbroadLogin();
        msgLoginSDK.user_name = SDK.name == null ? string.Empty : SDK.name;
        msgLoginSDK.uid = SDK.uid;
        // The token is the eighth element of SDK.strUserArr, or empty if the array is shorter;
        // isios marks the request as coming from iOS.
        string[] strArray = SDK.strUserArr;
        string verifyToken = strArray.Length > 7 ? strArray[7] : "";
        msgLoginSDK.verifytoken = verifyToken;

        msgLoginSDK.selplayerid = selPlayerid;
        msgLoginSDK.foreserverid = StringUtil.Str2UInt(serverInfo.loginServerInfo.id);
        msgLoginSDK.justauth = justTauth;
        msgLoginSDK.packagename = Application.bundleIdentifier;
        msgLoginSDK.gamename = GlobalDefine.LoginFix;
        msgLoginSDK.gameid = SDK.Call("getGameId").ToString();
        string timeStamp = SDK.timeStamp;
        timeStamp = timeStamp == null ? string.Empty : timeStamp;
        msgLoginSDK.timestamp = timeStamp;
        msgLoginSDK.isios = 1;
        NetManager.SendMsg(msgLoginSDK);
        Debug.LogError("####userName = " + msgLoginSDK.user_name + ",selplayerid = " + selPlayerid + ", foreserverid = " + msgLoginSDK.foreserverid + ", justauth = " + msgLoginSDK.justauth + ", packagename = " + msgLoginSDK.packagename + ", timestamp = " + msgLoginSDK.timestamp);
    }

    void RequestIOSFNLogin(uint justTauth)
    {
        // Sends the whole SDK account JSON as ext with device_type "ios" instead of a token.
        MsgRequestFNSDKLogin msgLoginSDK = new MsgRequestFNSDKLogin();
        msgLoginSDK.user_name = SDK.name == null ? string.Empty : SDK.name;
        msgLoginSDK.uid = SDK.uid;
        msgLoginSDK.ext = SDK.accountExtInJson;
        msgLoginSDK.device_type = "ios";
        msgLoginSDK.selplayerid = selPlayerid;
        msgLoginSDK.foreserverid = StringUtil.Str2UInt(serverInfo.loginServerInfo.id);
        msgLoginSDK.justauth = justTauth;
        msgLoginSDK.packagename = Application.bundleIdentifier;
        NetManager.SendMsg(msgLoginSDK);
    }

    void RequestSydaViaLogin(uint justTauth)
    {
        // Sends only the common fields: name, uid, token, selected player, server id, justauth
        // flag and package name.
        MsgRequestSydaViaIOSLogin msgLoginSDK = new MsgRequestSydaViaIOSLogin();
        msgLoginSDK.user_name = SDK.name;
        msgLoginSDK.uid = SDK.uid;
        msgLoginSDK.verifytoken = SDK.verifyToken;
        msgLoginSDK.selplayerid = selPlayerid;
        msgLoginSDK.foreserverid = StringUtil.Str2UInt(serverInfo.loginServerInfo.id);
        msgLoginSDK.justauth = justTauth;
        msgLoginSDK.packagename = Application.bundleIdentifier;
        NetManager.SendMsg(msgLoginSDK);
    }

    void Request9377Login(uint justTauth)
    {
        // session_id carries SDK.uid, alongside SDK.timeStamp.
        MsgRequest9377IOSLogin msgLoginSDK = new MsgRequest9377IOSLogin();
        msgLoginSDK.user_name = SDK.name;
        msgLoginSDK.uid = SDK.uid;
        msgLoginSDK.verifytoken = SDK.verifyToken;
        msgLoginSDK.selplayerid = selPlayerid;
        msgLoginSDK.foreserverid = StringUtil.Str2UInt(serverInfo.loginServerInfo.id);
        msgLoginSDK.justauth = justTauth;
        msgLoginSDK.session_id = SDK.uid;
        msgLoginSDK.timestamp = SDK.timeStamp;
        msgLoginSDK.packagename = Application.bundleIdentifier;

        NetManager.SendMsg(msgLoginSDK);
    }

    void RequestIxveTraLogin(uint justTauth)
    {
        // Same fields as RequestSydaViaLogin, in its own message type.
        MsgRequestIxveTraIOSLogin msgLoginSDK = new MsgRequestIxveTraIOSLogin();
        msgLoginSDK.user_name = SDK.name;
        msgLoginSDK.uid = SDK.uid;
        msgLoginSDK.verifytoken = SDK.verifyToken;
        msgLoginSDK.selplayerid = selPlayerid;
        msgLoginSDK.foreserverid = StringUtil.Str2UInt(serverInfo.loginServerInfo.id);
        msgLoginSDK.justauth = justTauth;
        msgLoginSDK.packagename = Application.bundleIdentifier;

        NetManager.SendMsg(msgLoginSDK);
    }

    void RequestTorviVioLogin(uint justTauth)
    {
        // Same fields as RequestSydaViaLogin, in its own message type.
        MsgRequestTorvivioIOSLogin msgLoginSDK = new MsgRequestTorvivioIOSLogin();
        msgLoginSDK.user_name = SDK.name;
        msgLoginSDK.uid = SDK.uid;
        msgLoginSDK.verifytoken = SDK.verifyToken;
        msgLoginSDK.selplayerid = selPlayerid;
        msgLoginSDK.foreserverid = StringUtil.Str2UInt(serverInfo.loginServerInfo.id);
        msgLoginSDK.justauth = justTauth;
        msgLoginSDK.packagename = Application.bundleIdentifier;

        NetManager.SendMsg(msgLoginSDK);
    }

    void RequestFensaRixIOSLogin(uint justTauth)
    {
        // Adds the SDK game id, session id and timestamp to the common fields.
        MsgRequestFensaRixIOSLogin msgLoginSDK = new MsgRequestFensaRixIOSLogin();
        msgLoginSDK.user_name = SDK.name;
        msgLoginSDK.uid = SDK.uid;
        msgLoginSDK.verifytoken = SDK.verifyToken;
        msgLoginSDK.selplayerid = selPlayerid;
        msgLoginSDK.foreserverid = StringUtil.Str2UInt(serverInfo.loginServerInfo.id);
        msgLoginSDK.justauth = justTauth;
        msgLoginSDK.packagename = Application.bundleIdentifier;
        msgLoginSDK.app_id = SDK.gameId;
        msgLoginSDK.session_id = SDK.sessionId;
        msgLoginSDK.time = SDK.timeStamp;
        NetManager.SendMsg(msgLoginSDK);
    }

    void RequestzhizhuIOSLogin(uint justTauth)
    {
        // Adds the app id, session id and the SDK platform id as a string to the common fields.
        MsgRequestBraviTraIOSLogin msgLoginSDK = new MsgRequestBraviTraIOSLogin();
        msgLoginSDK.user_name = SDK.name;
        msgLoginSDK.uid = SDK.uid;
        msgLoginSDK.verifytoken = SDK.verifyToken;
        msgLoginSDK.selplayerid = selPlayerid;
        msgLoginSDK.foreserverid = StringUtil.Str2UInt(serverInfo.loginServerInfo.id);
        msgLoginSDK.justauth = justTauth;
        msgLoginSDK.packagename = Application.bundleIdentifier;
        msgLoginSDK.appid = SDK.gameId;
        msgLoginSDK.sessionid = SDK.sessionId;
        msgLoginSDK.platformid = SDK.platformID.ToString();
        NetManager.SendMsg(msgLoginSDK);
    }

    void OnLevelUp()
    {
        // Level-change callback registered in OnAccountCreated; reports the main role's current
        // level with server and player to the SDK.
        ScenePlayer player = ModelManager.Get<RoleModel>().SelfScenePlayer;
        SDK.LogRoleLevel(RoleControl.MainRole.RoleBaseData.SyncData.player.level.ToString(),
            serverInfo.loginServerInfo.id, serverInfo.loginServerInfo.name,
            player.playerid.ToString(), player.name);
    }

    private void OnMsgResponeFNPlayerInfo(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        var msg = m as MsgResponeFNPlayerInfo;
        var userCode = msg.fnuid;
        // A non-empty fnuid replaces the SDK's confirmed uid; the logs below still run when it is
        // empty, with a null id sent as an empty string.
        if (!String.IsNullOrEmpty(userCode))
        {
            SDK.SetConfirmUID(userCode);
            if (Define._isTest)
            {
                LogUtil.Log(LanguageManager.GetWord(1001305) + SDK.uid, false);
            }
        }

        SDK.LogLogin(userCode == null ? string.Empty : userCode, serverInfo.loginServerInfo.name, msg.fnname, msg.playerlvl.ToString());
        SDK.LogSelectServer(msg.playerlvl.ToString(), msg.fnname, serverInfo.loginServerInfo.id.ToString());

        string role_name = SDK.name == null ? string.Empty : SDK.name;
        SDK.HW_LogRoleLogin(role_name);
    }


    /// <summary>
    /// 连接跨服
    /// </summary>
    public void ConnectToCrossServer()
    {
        // An open connection is closed first; with a cross gate ip and port the client connects
        // there and OnConnect then runs the cross login, otherwise the normal SDK connect is used.
        CrossServerModel model = ModelManager.Get<CrossServerModel>();
        if (NetManager.TcpClient.State == BaseConnector.CS_CONNECTED)
        {
            NetManager.CloseConnect(1);
        }

        if (model.crossGateIp != "" && model.crossPort != 0)
        {
            NetManager.TcpClient.Close(0);
            NetManager.TcpClient.Connect(model.crossGateIp, (int)model.crossPort);
        }
        else
        {
            ConnectToNormalServer();
        }
    }

    public void ConnectToNormalServer()
    {
        CrossServerModel model = ModelManager.Get<CrossServerModel>();
        // Goes through the SDK checks, so no connection is made when the SDK is not ready or not
        // logged in.
        SDKRequestConnect();            
    }

    /// <summary>
    /// 初始化服务器列表
    /// </summary>    
    public void InitServerGroupInfoList()
    {
        // With combineInnerTestServer 1, inner-test servers are left out of the normal pages; only
        // opened servers are listed in either case.
        bool innerTest = false;
        if (_platSettingCfg != null)
        {
            innerTest = _platSettingCfg.combineInnerTestServer == 1;
        }

        List<LoginServerInfo> ipList = new List<LoginServerInfo>();
        if (innerTest)
        {
            ipList = GameConfig.IpList.FindAll(loginServerInfo => (loginServerInfo.serverOpenStatus == ServerOpenStatus.opened)
                && (loginServerInfo.serverTestType != ServerTestType.innerTest));
        }
        else
        {
            ipList = GameConfig.IpList.FindAll(loginServerInfo => loginServerInfo.serverOpenStatus == ServerOpenStatus.opened);
        }

        int page = 0;
        int totalCount = ipList.Count;
        int surplusCount = totalCount % _pageCount;

        bool isOddNumber = false;
        isOddNumber = !(surplusCount % 2 == 0);

        // Page keys below pageIndex belong to the recommend, history and inner-test tabs, so the
        // first normal page key comes right after them, matching the title indices.
        int pageIndex = 1;
        if (historyServerGroupInfoList.Count > 0)
        {
            pageIndex++;
        }

        if (innserTestServerGroupInfoList.Count > 0)
        {
            pageIndex++;
        }

        // Servers are paired and each group's page key comes from how many servers are still left.
        // With 103 servers and pageIndex 1 the remainder is 3: servers 0 and 1 pair, server 2 sits
        // alone, and all three get key 3; the next 50 get key 2 and the last 50 key 1, so the
        // first servers in the list land on the highest page.
        for (int i = 0; i < ipList.Count;)
        {
            int count = 2;
            // The lone group appears only when the remainder is odd, so the servers still left
            // after the remainder page reach a multiple of 50 and no pair crosses a page boundary.
            if (isOddNumber && (surplusCount - i == 1))
            {
                count = 1;
            }

            ServerGroupInfo group = new ServerGroupInfo();
            // When the count left is a multiple of 50 the key is one lower, so exactly 50 left
            // maps to pageIndex, not pageIndex + 1.
            if (totalCount % _pageCount == 0)
            {
                page = (totalCount - 1) / _pageCount;
            }
            else
            {
                page = totalCount / _pageCount;
            }

            page += pageIndex;

            group.page = page;

            group.loginServerInfoList.Add(ipList[i]);

            if (count == 2)
            {
                if (i + 1 < ipList.Count)
                {
                    group.loginServerInfoList.Add(ipList[i + 1]);
                }
            }

            totalCount -= count;
            i += count;

            if (!serverGroupPageIndexInfoListDic.ContainsKey(page))
            {
                serverGroupPageIndexInfoListDic.Add(page, new List<ServerGroupInfo>());
            }

            serverGroupPageIndexInfoListDic[page].Add(group);

            // The flat list keeps every group in order for GetServerPageIndex and as the fallback
            // of the account-info methods.
            serverGroupInfoList.Add(group);
        }
    }

    public void InitRecommendServerGroupInfoList()
    {
        recommendServerGroupInfoList.Clear();

        // Recommended servers are the new ones followed by unopened servers not already among
        // them, paired two per group; an odd count leaves the last group with a single server.
        List<LoginServerInfo> newServerList = GameConfig.IpList.FindAll(serverInfo => serverInfo.status == ServerStatus.newServer);

        List<LoginServerInfo> overdueServerList = GameConfig.IpList.FindAll(serverInfo => serverInfo.serverOpenStatus == ServerOpenStatus.notOpen
            && newServerList.FindIndex(newServerInfo => LoginServerInfo.Equal(serverInfo, newServerInfo)) == -1);

        if (overdueServerList != null && overdueServerList.Count > 0)
        {
            newServerList.AddRange(overdueServerList);
        }

        for (int i = 0; i < newServerList.Count;)
        {
            ServerGroupInfo group = new ServerGroupInfo();
            group.type = GroupType.ServerType;
            group.loginServerInfoList.Add(newServerList[i]);
            if (i + 1 < newServerList.Count)
            {
                group.loginServerInfoList.Add(newServerList[i + 1]);
            }
            recommendServerGroupInfoList.Add(group);
            i = i + 2;
        }
    }

    public void InitInnserTestServerGroupInfoList()
    {
        innserTestServerGroupInfoList.Clear();

        // Inner-test servers are paired the same way.
        List<LoginServerInfo> ipList = GameConfig.IpList.FindAll(serverInfo => serverInfo.serverTestType == ServerTestType.innerTest);

        for (int i = 0; i < ipList.Count;)
        {
            ServerGroupInfo group = new ServerGroupInfo();
            group.type = GroupType.ServerType;
            group.loginServerInfoList.Add(ipList[i]);
            if (i + 1 < ipList.Count)
            {
                group.loginServerInfoList.Add(ipList[i + 1]);
            }
            innserTestServerGroupInfoList.Add(group);
            i = i + 2;
        }
    }

    public void InitHistoryServerGroupInfoList()
    {
        historyServerGroupInfoList.Clear();
        // Rebuilt from the saved string: "|3|5|3|7|" trims to 3, 5, 3, 7 and deduplicates to 3, 5,
        // 7; empty ids are dropped.
        _lastLoginServerIdList = new List<string>();
        string lastLoginServerName = LocalSaveUtil.GetLocalDateToString("lastLoginServer", "");
        if (!String.IsNullOrEmpty(lastLoginServerName))
        {
            var servers = lastLoginServerName.TrimStart('|').TrimEnd('|').Split('|');
            for (int i = 0; i < servers.Length; i++)
            {
                var id = servers[i];
                int index = _lastLoginServerIdList.FindIndex(serverId => serverId == id);
                if (index == -1)
                {
                    if (!String.IsNullOrEmpty(id))
                        _lastLoginServerIdList.Add(id);
                }
            }
        }
        if (_lastLoginServerIdList != null)
        {
            // Ids are taken two at a time, so 3, 5, 7 give groups [3, 5] and [7]; a pair is
            // dropped when its first id is missing from IpList, and the second id is looked up
            // through GameConfig.GetServerInfoByID.
            for (int i = 0; i < _lastLoginServerIdList.Count; i = i + 2)
            {
                string id = _lastLoginServerIdList[i];
                LoginServerInfo serverInfo = GameConfig.IpList.Find(info => info.id == id);
                if (serverInfo != null)
                {
                    ServerGroupInfo historyGroup = new ServerGroupInfo();
                    historyGroup.type = GroupType.ServerType;
                    historyGroup.loginServerInfoList.Add(serverInfo);
                    if (i + 1 < _lastLoginServerIdList.Count)
                    {
                        LoginServerInfo serverInfo1 = GameConfig.GetServerInfoByID(_lastLoginServerIdList[i + 1]);
                        historyGroup.loginServerInfoList.Add(serverInfo1);
                    }
                    historyServerGroupInfoList.Add(historyGroup);
                }
            }
        }
    }

    /// <summary>
    /// 按页码获取分页数据
    /// </summary>    
    public void GetServerGroupInfoByIndex(int index, out List<ServerGroupInfo> ret)
    {
        // Remembers the page so AddSeverGroupAccountInfoList and RemoveServerGroupAccountInfoList
        // search it; an unknown key yields an empty list.
        _curPage = index;
        if (serverGroupPageIndexInfoListDic.ContainsKey(index))
        {
            ret = serverGroupPageIndexInfoListDic[index];
        }
        else
        {
            ret = new List<ServerGroupInfo>();
        }
    }

    /// <summary>
    /// 初始化页签信息
    /// </summary>    
    public void InitServerGroupTitleInfoList()
    {
        //1推荐
        //2最近登陆
        //3内测
        int index = 0;
        // Tab order is recommend at key 0, then history and inner-test when non-empty, each taking
        // the next key; their lists go into serverGroupPageIndexInfoListDic with Add, which throws
        // on an existing key, so ClearServerGroupData must run before a rebuild.
        serverGroupTitleInfoList.Clear();
        ServerGroupTitleInfo info1 = new ServerGroupTitleInfo();
        info1.type = GroupTitleType.Recommend;
        info1.index = 0;
        info1.name = LanguageManager.GetWord(1001306);
        serverGroupTitleInfoList.Add(info1);
        serverGroupPageIndexInfoListDic.Add(index, recommendServerGroupInfoList);
        index++;
        // The history and inner-test lists must be built before this runs, as their counts decide
        // which tabs exist; they are stored by reference, so refilling them later updates the
        // tabs.
        if (historyServerGroupInfoList.Count > 0)
        {
            ServerGroupTitleInfo info2 = new ServerGroupTitleInfo();
            info2.type = GroupTitleType.History;
            info2.index = index;
            info2.name = LanguageManager.GetWord(1001307);
            serverGroupTitleInfoList.Add(info2);
            serverGroupPageIndexInfoListDic.Add(index, historyServerGroupInfoList);
            index++;
        }

        if (innserTestServerGroupInfoList.Count > 0)
        {
            ServerGroupTitleInfo info3 = new ServerGroupTitleInfo();
            info3.type = GroupTitleType.History;
            info3.index = index;
            info3.name = "内测服";
            serverGroupTitleInfoList.Add(info3);
            serverGroupPageIndexInfoListDic.Add(index, innserTestServerGroupInfoList);
            index++;
        }

        bool innerTest = false;
        if (_platSettingCfg != null)
        {
            innerTest = _platSettingCfg.combineInnerTestServer == 1;
        }

        List<LoginServerInfo> ipList = new List<LoginServerInfo>();
        if (innerTest)
        {
            ipList = GameConfig.IpList.FindAll(loginServerInfo => (loginServerInfo.serverOpenStatus == ServerOpenStatus.opened)
                && (loginServerInfo.serverTestType != ServerTestType.innerTest));
        }
        else ipList = GameConfig.IpList.FindAll(loginServerInfo => loginServerInfo.serverOpenStatus == ServerOpenStatus.opened);

        int totalCount = ipList.Count;

        // Normal pages are titled from the highest key down: with 103 servers and only the
        // recommend tab, groupCount is 3 and keys 3, 2, 1 get the ranges 101 to 150, 51 to 100 and
        // 1 to 50, the same keys InitServerGroupInfoList uses.
        int groupCount = Mathf.CeilToInt(totalCount / (float)_pageCount);

        int tempIndex = groupCount;

        index += groupCount;

        for (int i = 0; i < groupCount; i++)
        {
            index--;
            tempIndex--;
            int tempStart = tempIndex * _pageCount;
            int tempEnd = tempStart + _pageCount;
            ServerGroupTitleInfo tempInfo = new ServerGroupTitleInfo();
            tempInfo.type = GroupTitleType.normal;
            tempInfo.index = index;
            tempInfo.name = String.Format(LanguageManager.GetWord(1001308), tempStart + 1, tempEnd);
            serverGroupTitleInfoList.Add(tempInfo);
        }
    }

    public int GetServerPageIndex(LoginServerInfo loginServerInfo)
    {
        // Returns the page key of the group holding the server, or the first group's key when none
        // does; serverGroupInfoList must not be empty.
        int groupIndex = serverGroupInfoList.FindIndex(info =>
        {
            LoginServerInfo tempLoginServerInfo = info.loginServerInfoList.Find(serverInfo => LoginServerInfo.Equal(loginServerInfo, serverInfo));
            return tempLoginServerInfo != null;
        });
        if (groupIndex > -1)
            return serverGroupInfoList[groupIndex].page;
        return serverGroupInfoList[0].page;
    }

    public void AddSeverGroupAccountInfoList(LoginServerInfo loginServerInfo, List<RoleInfo> roleInfoList = null)
    {
        // Searches the page last opened through GetServerGroupInfoByIndex, or every group when
        // that key is not registered.
        if (serverGroupPageIndexInfoListDic.ContainsKey(_curPage))
        {
            _tempServerGroupInfoList = serverGroupPageIndexInfoListDic[_curPage];
        }
        else
        {
            _tempServerGroupInfoList = serverGroupInfoList;
        }

        int index = _tempServerGroupInfoList.FindIndex(info =>
        {
            LoginServerInfo tempLoginServerInfo = info.loginServerInfoList.Find(serverInfo => LoginServerInfo.Equal(loginServerInfo, serverInfo));
            return tempLoginServerInfo != null;
        });

        if (index > -1)
        {
            // Three or fewer roles get a trailing placeholder with playerid 0, added to the
            // caller's list; roleInfoList must not be null here.
            if (roleInfoList.Count <= 3)
            {
                RoleInfo createRoleInfo = new RoleInfo();
                createRoleInfo.playerid = 0;
                roleInfoList.Add(createRoleInfo);
            }

            _tempServerGroupInfoList[index].accountInfoList = roleInfoList;
        }

        // The server is marked as loaded even when it was not found on the page.
        serverMarkDic[loginServerInfo.key()] = true;
    }

    public void RemoveServerGroupAccountInfoList(LoginServerInfo loginServerInfo)
    {
        if (serverGroupPageIndexInfoListDic.ContainsKey(_curPage))
        {
            _tempServerGroupInfoList = serverGroupPageIndexInfoListDic[_curPage];
        }
        else
        {
            _tempServerGroupInfoList = serverGroupInfoList;
        }

        int index = _tempServerGroupInfoList.FindIndex(info =>
        {
            LoginServerInfo tempLoginServerInfo = info.loginServerInfoList.Find(serverInfo => LoginServerInfo.Equal(loginServerInfo, serverInfo));
            return tempLoginServerInfo != null;
        });

        if (index > -1)
        {
            // Clears the list in place, which is the same list the role-list response stored
            // there.
            _tempServerGroupInfoList[index].accountInfoList.Clear();
        }

        serverMarkDic[loginServerInfo.key()] = false;
    }

    public ConfigCompanyandasciitoplatformid GetSelfPlatformSettingCfg()
    {
        // Reads the ids again at call time instead of reusing _platSettingCfg from Init.
        int nowPlatformId = 0;
        string nowGameId = "";
        string nowChannelId = "";
        nowPlatformId = AndroidJavaUtil.PlatformId;
        nowGameId = AndroidJavaUtil.GameId;
        nowChannelId = SDK.GetConstChannel();
        return GetPlatformSettingCfg(nowPlatformId, nowGameId, nowChannelId);
    }


    /// <summary>
    /// 获取平台参数配置
    /// </summary>
    /// <param name="platformId">id</param>
    /// <param name="channelId">渠道id</param>
    /// <returns></returns>
    public ConfigCompanyandasciitoplatformid GetPlatformSettingCfg(int platformId, string gameId, string channelId)
    {
        // Returns null for an unknown gameId, and the entry under channel "" when the channel is
        // not listed; the gameId must have an entry for platformId, as the indexer throws
        // otherwise.
        ConfigCompanyandasciitoplatformid gameCfg = null;

        if (!_platformSettingCfgDic.ContainsKey(gameId))
        {
            return gameCfg;
        }

        if (!_platformSettingCfgDic[gameId][platformId].ContainsKey(channelId))
        {
            return _platformSettingCfgDic
                [gameId]
                [platformId]
                [""];
        }
        return _platformSettingCfgDic
            [gameId]
            [platformId]
            [channelId];
    }

    public void ClearServerGroupData()
    {
        // Empties all server list data, including the tab entries InitServerGroupTitleInfoList
        // adds with Add, so it must run before those are rebuilt.
        serverMarkDic.Clear();
        serverGroupPageIndexInfoListDic.Clear();
        recommendServerGroupInfoList.Clear();
        historyServerGroupInfoList.Clear();
        innserTestServerGroupInfoList.Clear();
        serverGroupInfoList.Clear();
        serverGroupTitleInfoList.Clear();
    }

    private void OnQuitGame(object obj)
    {
    }

    public string GetServerCountName()
    {
        string name = "";
        string tempName = serverInfo.loginServerInfo.name;
        // Keeps the part before the first "]": "[abc]Dragon" gives "abc", from which word 1001309
        // is removed before word 1001310 is appended; a name without "]" is used unchanged.
        int index = tempName.IndexOf("]");
        if (index > -1)
        {
            string resultName = tempName.Substring(0, index);
            resultName = resultName.TrimStart('[');
            resultName = resultName.Replace(LanguageManager.GetWord(1001309), "");
            resultName = resultName + LanguageManager.GetWord(1001310);
            name = resultName;
        }
        else
        {
            name = tempName;
        }
        return name;
    }

    private void OnWndLoadingShow(object obj)
    {
        // Unregisters first, so this preload is requested on the first loading window only.
        EventManager.UnRegist(EventEnum.onWndLoadingShow, OnWndLoadingShow);

        var perfabList = new List<string>(){"prefab/ui/wndfunctionicon",
        "prefab/ui/wndtaskteam",
        "prefab/ui/wndsceneskill",
        "prefab/ui/wndroleandpetinfo",
        "prefab/ui/wndsmallchat"};
        EventManager.Send(EventEnum.addPreloadAsset, perfabList);
    }

    public void LogClickEnterAndSelectServerLog()
    {
        // Logged once per role; ClearOnChangeRole re-arms it.
        if (_isCanLogClickEnterAndSelectServer)
        {
            SDK.HW_LogClickEnterGame();
            _isCanLogClickEnterAndSelectServer = false;
        }
    }

    public void LogSelectServer()
    {
        // Reports the ip of the current login server, which Connect may have just written.
        SDK.HW_LogSelectServer(serverInfo.loginServerInfo.ip);
    }


    /// <summary>
    /// File read by GetServerId and written by SaveServerId.
    /// </summary>
    static string LAST_SERVER_ID_TXT_PATH = string.Format("{0}/lastServerId", Application.persistentDataPath);
}
