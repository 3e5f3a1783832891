/*
 * Builds and caches the list of login servers shown to the player. On first access, IpList turns
 * each dictionary in the configured server list into a LoginServerInfo via RefreshIpList. It then
 * reverses the order and removes servers hidden by the platform or package settings. The result is
 * kept in a static field and returned as is afterwards, and lookups by id read that cached list.
 */
using System.Collections.Generic;
using ProtoBuf.Net;
using System;

public class GameConfig
{
    #region 静态数据

    private static GameConfig _instance;

    //保存配置数据
    private static JsonNode kvConfig;

    /// <summary>
    /// 服务器配置项默认初始化
    /// </summary>
    private static List<object> serverList;
    
    private static List<LoginServerInfo> _iplist;
    #endregion

    public GameConfig Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameConfig();
            }
            return _instance;
        }
    }
    
    /// <summary>
    /// 配置文件中的区服列表
    /// </summary>
    public static List<object> config
    {
        get
        {
            if (serverList == null)
            {
                // Loaded once from ServerListConfig.ServerList; RefreshIpList resets it from the
                // same source.
                serverList = ServerListConfig.ServerList;
            }
            return serverList;
        }
    }

    /// <summary>
    /// 实际登录用的区服列表
    /// </summary>
    public static List<LoginServerInfo> IpList
    {
        get
        {
            if (_iplist != null)
            {
                return _iplist;
            }

            // RefreshIpList clears and fills _iplist, so the list must exist before the call.
            _iplist = new List<LoginServerInfo>();
            RefreshIpList(config);
            // Reversing makes the last configured server come first.
            _iplist.Reverse();
            //根据区服平台来深度隐藏配置文件中的区服数据
            FilterServerByPlatformOrPkgName();
            return _iplist;
        }
    }

    /// <summary>
    /// 根据区服平台过滤配置文件中的区服数据
    /// </summary>
    public static void FilterServerByPlatformOrPkgName()
    {
        if (_iplist == null || _iplist.Count == 0)
        {
            return;
        }

        // The platform id from AndroidJavaUtil replaces the default of 1 before use.
        var platFormId = 1;
        platFormId = AndroidJavaUtil.PlatformId;
        var filterids = new List<string>();
        var filterList = ConfigManager.GetConfigs<ConfigFilterserverlist>();
        // Scans every ConfigFilterserverlist row. If several rows match the platform id, the last
        // one's list is used. If none match, the list stays empty and the later passes still run.
        for (int i = 0; i < filterList.Count; i++)
        {
            var data = filterList[i] as ConfigFilterserverlist;
            if (platFormId != data.ID)
            {
                continue;
            }

            filterids = data.filterServerIds;
        }
        // A matching row with a null list ends filtering here, skipping the two settings-based
        // passes below.
        if (filterids == null)
        {
            return;
        }

        for (int i = 0; i < filterids.Count; i++)
        {
            var filterServerId = filterids[i];
            RemoveFilterServer(filterServerId);

        }

        LoginModel loginModel = ModelManager.Get<LoginModel>();
        var platSettingCfg = loginModel.platSettingCfg;

        //配置表需要屏蔽的服，通过配置进行屏蔽
        if (platSettingCfg != null && platSettingCfg.filterServers != null && platSettingCfg.filterServers.Count > 0)
        {
            // The second assignment wins, so this pass removes a listed id only from a server
            // whose serverOsType is ios.
            ServerOsType filterOSType = ServerOsType.mix;
            filterOSType = ServerOsType.ios;

            for (int i = 0; i < platSettingCfg.filterServers.Count; i++)
            {
                var filterServerId = platSettingCfg.filterServers[i].ToString();
                var foundServer = _iplist.Find((info) => {
                    if (info.id == filterServerId && info.serverOsType == filterOSType)
                    {
                        return true;
                    }

                    return false;
                });

                // Only the first such server for each listed id is removed.
                if (foundServer != null)
                {
                    _iplist.Remove(foundServer);
                }
            }
        }

        // forceFileterServers removes servers by id alone, whatever their OS type.
        if (platSettingCfg != null && platSettingCfg.forceFileterServers != null)
        {
            for (int i = 0; i < platSettingCfg.forceFileterServers.Count; i++)
            {
                var filterServerid = platSettingCfg.forceFileterServers[i];
                RemoveFilterServer(filterServerid.ToString());
            }
        }

       
    }

    private static void RemoveFilterServer(string filterServerId)
    {
        // FindIndex and RemoveAt drop only the first server with this id; duplicates stay.
        var found = _iplist.FindIndex((a) =>
        {
            if (a.id == filterServerId)
            {
                return true;
            }
            return false;
        });

        if (found > -1)
        {
            _iplist.RemoveAt(found);
        }
    }

  
    /// <summary>
    /// 将SDK查询的一个区服列表对象转换成LoginServerInfo对象
    /// </summary>
    /// <param name="serverObj"></param>
    /// <returns></returns>
    public static LoginServerInfo ParseLoginServerInfo(object serverObj)
    {
        // Every key read by the indexer (name, ip, id, status, openTime, tip, gateList) must be
        // present, or the lookup throws. status and the ports must be boxed ints for the casts to
        // succeed. tecentHost is not read here, so the ip setter keeps the given ip.
        LoginServerInfo info = new LoginServerInfo();
        Dictionary<string, object> serverDic = serverObj as Dictionary<string, object>;
        info.name = serverDic["name"].ToString();

        info.ip = serverDic["ip"].ToString();
        info.id = serverDic["id"].ToString();
        info.status = (ServerStatus)(int)serverDic["status"];
        info.openTime = serverDic["openTime"].ToString();
        info.tip = serverDic["tip"].ToString();
        List<object> ports = serverDic["gateList"] as List<object>;
        for (var i = 0; i < ports.Count; i++)
        {
            info.portList.Add((int)ports[i]);
        }

        if (serverDic.ContainsKey("tecentPort"))
        {
            info.tecentPort = serverDic["tecentPort"].ToString();
        }
        return info;
    }

    /// <summary>
    /// 刷新登录服务器信息列表
    /// </summary>
    /// <param name="serviceList"></param>
    public static void RefreshIpList(List<object> serviceList)
    {
        // A null list leaves _iplist as it was; in either case serverList is reset afterwards.
        if (serviceList != null)
        {
            _iplist.Clear();
            var platFormId = AndroidJavaUtil.PlatformId;

            for (var i = 0; i < serviceList.Count; i++)
            {
                LoginServerInfo LSF = new LoginServerInfo();
                Dictionary<string, object> serverDic = serviceList[i] as Dictionary<string, object>;
                LSF.name = serverDic["name"].ToString();

                // tecentPort and tecentHost are set before ip because the ip setter swaps in
                // tecentHost on some platform ids. The tip and openTime setters below also start
                // parsing and timers.
                if (serverDic.ContainsKey("tecentPort"))
                {
                    LSF.tecentPort = serverDic["tecentPort"].ToString();
                }

                if (serverDic.ContainsKey("tecentHost"))
                {
                    LSF.tecentHost = serverDic["tecentHost"].ToString();
                }

                if (serverDic.ContainsKey("osType"))
                {
                    LSF.serverOsType = (ServerOsType)StringUtil.Str2Int(serverDic["osType"].ToString());
                }
                LSF.ip = serverDic["ip"].ToString();
                LSF.id = serverDic["id"].ToString();
                LSF.oriId = serverDic["id"].ToString();
                LSF.status = (ServerStatus)(int)serverDic["status"];
                LSF.openTime = serverDic["openTime"].ToString();
                LSF.tip = serverDic["tip"].ToString();
                List<object> portObjs = serverDic["gateList"] as List<object>;

                for (int j = 0; j < portObjs.Count; j++)
                {
                    LSF.portList.Add((int)portObjs[j]);
                }

                // platList is required just like gateList, and its ints become filterPlatformIds.
                List<object> platObjs = serverDic["platList"] as List<object>;
                var platIds = new List<int>();
                for (int j = 0; j < platObjs.Count; j++)
                {
                    platIds.Add((int)platObjs[j]);
                }
                LSF.filterPlatformIds = platIds;
                _iplist.Add(LSF);
            }
        }

        serverList = ServerListConfig.ServerList;
    }

    /// <summary>
    /// 通过Id获取服务器信息
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static LoginServerInfo GetServerInfoByID(string id)
    {
        // Falls back in this order: exact id match, first opened server marked newServer, first
        // opened server, then the first entry. That last step throws if the list is empty.
        for (int i=0;i<IpList.Count;i++)
        {
            if (IpList[i].id == id)
            {
                return IpList[i];
            }
        }

        LoginServerInfo newServer = IpList.Find((info) =>
        {
            return info.serverOpenStatus == ServerOpenStatus.opened && info.status == ServerStatus.newServer;
        });
        if (newServer != null)
        {
            return newServer;
        }

        if (newServer == null)
        {
            LoginServerInfo openedServer = IpList.Find((info) =>
            {
                return info.serverOpenStatus == ServerOpenStatus.opened;
            });

            if (openedServer != null)
            {
                return openedServer;
            }
        }
        
        return IpList[0];
    }

    /// <summary>
    /// 获取最近选择的服
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static int GetServerInfoIndexByID(string id)
    {
        if (IpList == null)
        {
            return -1;
        }

        // Returns -1 when no server has this id.
        return IpList.FindIndex((info) =>
        {
            return info.id == id;
        });
    }


}
