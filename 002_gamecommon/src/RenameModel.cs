/*
 * Sends rename requests to the server, turns the server's reply into a tip message, and computes
 * the yuanbao price of a rename from config and player level. ReqRename stores the request type in
 * _type so that the response handler registered in Init can choose the success text. This works
 * only if each request is answered before the next one is sent.
 */
using UnityEngine;
using System;
using game_common.net_msg;

public class RenameModel : ModelBase
{
    private int _type;

    public override void Init()
    {
        MsgRouter.instance.AddMsgListener<MsgRenameResponse>(OnMsgRenameResponse);
    }

    public void ReqRename(string newname, int type, int param)
    {
        MsgRenameRequest req = new MsgRenameRequest();
        req.rename = newname;
        req.type = type;
        req.index = param;
        NetManager.SendMsg(req);
        _type = type;
    }

    void OnMsgRenameResponse(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
         MsgRenameResponse msg = m as MsgRenameResponse;
         // Result 1 is success, and its text depends on the stored request type: type 1 also shows
         // the current price, and type 2 shows only the new name. Results 2 to 5 and any other
         // value each show their own failure text.
         switch (msg.result)
         {
             case 1:
                 if(1 == _type)
                 {
                     QuickTips.ShowMsg(LanguageManager.GetWord(39003,msg.rename, NumYuanbaoToRename()));
                 }
                 else if (2 == _type)
                 {
                     QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001759),msg.rename));
                 }
                 break;
             case 2:
                 QuickTips.ShowMsg(LanguageManager.GetWord(1001760));
                 break;
             case 3:
                 QuickTips.ShowMsg(LanguageManager.GetWord(1000342));
                 break;
             case 4:
                 QuickTips.ShowMsg(LanguageManager.GetWord(1001761));
                 break;
             case 5:
                 QuickTips.ShowMsg(LanguageManager.GetWord(1001762));
                 break;
             default:
                 QuickTips.ShowMsg(LanguageManager.GetWord(1001763));
                 break;
         }
        
    }


    /// <summary>
    /// The base price is const 60001, plus const 60002 for each level above RenameOpenLevel; levels
    /// at or below it add nothing. For example, base 100, step 10, open level 30 and player level
    /// 35 give 100 + 5 * 10 = 150, and the cast to int drops any fraction.
    /// </summary>
    public static int NumYuanbaoToRename()
    {
        RoleModel mod = ModelManager.Get<RoleModel>();
        double v = ConfigManager.GetConfig<ConfigConstconfig>(60001).ConstValue;
        var c1 = ConfigManager.GetConfig<ConfigConstconfig>(60002);
        v += Math.Max(mod.SelfScenePlayer.player.level - GlobalDefine.RenameOpenLevel, 0) * c1.ConstValue;
        return (int)v;
    }

}
