using UnityEngine;
using System.Collections.Generic;

public class UIConfig
{
	public const string MAIL = "WndFriend";
	public const string FRIEND = "WndFriend";

    /// <summary>
    /// Values are bit flags apart from quickbuytoppopup, which is 0x21 and so shares the 0x01 bit
    /// with root and the 0x20 bit with toppopup.
    /// </summary>
    public enum UILayer
    {
        none = 0,          // no layer: WndBase.GetOpenWnd takes it as any layer
        root = 0x01,       
        name = 0x02,      // 覆盖之前界面,放置名字面板
        mainui = 0x04,     // 覆盖之前界面,放置主界面
        loading = 0x08,    // 全屏遮挡,进度条界面
        popup = 0x10,      // 弹窗
        toppopup = 0x20,   // 顶层弹窗
        quickbuytoppopup = 0x21,   //快速购买顶层弹窗
        tip = 0x40,        // 提示,跟玩家操作无关(三屏一样)
        effect = 0x80      // 特效
    }

    /// <summary>
    /// Numbers here are window identifiers, not flags, so new entries can take the next integer.
    /// </summary>
    public enum WndID
    {
        Bag = 1,//背包
        Mail = 2,//邮件
        Role = 3,//角色
        Guild = 4,//军团
        Task = 5,//任务
        Shop = 6,//商店
        Setting = 7,//设置
        Team = 8,//扫荡
        Skill = 9,//技能
        Friend = 10,//好友
        Equip = 11,//装备
        Rank = 12,//排行
        WndRelive = 13,
    }

    /// <summary>
    /// 名称-层级映射表
    /// </summary>
    public static Dictionary<UILayer, string> LayerConfig = new Dictionary<UILayer, string>(){
        {UILayer.name, "name"},
        {UILayer.mainui, "mainui"},
        {UILayer.loading, "loading"},
        {UILayer.popup, "popup"},
        {UILayer.toppopup, "toppopup"},
        {UILayer.quickbuytoppopup, "quickbuytoppopup"},
        {UILayer.tip, "tip"},
        {UILayer.effect, "effect"}
    };

}
