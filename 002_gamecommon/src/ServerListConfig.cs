/*
 * Holds the server list as one static list shared by all code.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 服务器列表同步数据
/// </summary>
public class ServerListConfig
{

    public static List<System.Object> ServerList;
}
