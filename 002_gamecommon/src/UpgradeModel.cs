/*
 * Builds the list of upgrade menu buttons and handles buying staying points. CheckUpdate rebuilds
 * upgradeMenuBtnInfoList on money, level and staying point events, and it raises add or remove
 * icon events. OpenNaliWnd opens a middle dialog with a fixed list of ids. BuyNaili sends the
 * purchase request, and the response handler shows result tips and raises a success event.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using game_common.net_msg;

public class UpgradeModel : ModelBase {

    /// <summary>
    /// This public list is rebuilt from scratch on each CheckUpdate call.
    /// </summary>
    public List<MenuBtnInfo> upgradeMenuBtnInfoList = new List<MenuBtnInfo>();

    public override void Init() {
        base.Init ();
        // Purchase replies arrive here, and BuyNaili sends the requests.
        MsgRouter.instance.AddMsgListener<MsgResponsePlayerBuyStayingPoint>(OnMsgResponsePlayerBuyStayingPoint);

        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        EventManager.Regist (EventEnum.OnChangeMyLevel, OnUpdateLevel);
        EventManager.Regist (EventEnum.OnStayPointChange, UpdateStayPoint);
        EventManager.Regist(EventEnum.onSceneLoaded, OnChangeScene);
    }
    private void OnChangeScene(object data){
    }
        
    RoleModel roleModel
    {
        get
        {
            return ModelManager.Get<RoleModel>();
        }
    }

    void OnMoneyUpdate(object data)
    {
        CheckUpdate ();
    }

   

    void OnUpdateLevel(object data)
    {
        CheckUpdate ();
    }

    private void CheckSkill()
    {
        // A skill button is added only when the scene player exists, its level is at least 15, and
        // CheckLoadSkillLevel returns true.
        if(ModelManager.Get<RoleModel>().SelfScenePlayer != null && 
            ModelManager.Get<RoleModel>().SelfScenePlayer.player != null && 
            ModelManager.Get<RoleModel>().SelfScenePlayer.player.level >= 15 && 
            ModelManager.Get<SkillLearnModel>().CheckLoadSkillLevel())
        {
            var optionInfo = new MenuBtnInfo ();
            optionInfo.text = LanguageManager.GetWord (1001415);
            // Clicking the button opens the skill learning window.
            optionInfo.clickCallBack=(obj)=>
                {
                    UIManager.Instance.ShowWnd<WndSkillLearn>();
                };
            upgradeMenuBtnInfoList.Add (optionInfo);  
        }
    }

    void UpdateStayPoint(object data)
    {
        CheckUpdate ();
    }

    void CheckStayPoint()
    {
  
    }

    public void OpenNaliWnd(bool isOpenNaiLiWnd = false)
    {          
      
        UIManager.Instance.HideWnd<WndFunctionTips> ();
        var playerStayingPoint = new List<int> { 1011, 3002, 3003, 3004, 3005, 3006, 3014, 3015, 3016, 3017, 3018, 3026, 3027, 3028, 3029,3030 };
        ConfigConstconfig data = ConfigManager.GetConfig<ConfigConstconfig>(150);
        string nameText = LanguageManager.GetWord(24001);
        string contentText="";
        string btnContent="";
        string middleContent="";
        var nextGoWhere = true;
        var iconType = MiddleDialogBtnIconType.YinBi;
        // After the dialog has been closed once, the flag stays set, so later calls return here
        // unless isOpenNaiLiWnd is true; WndFunctionTips is hidden even then.
        if (GlobalDefine.CloseOpenNailWnd && isOpenNaiLiWnd == false)
            return;
        UIManager.Instance.GetWndIntance<WndMiddleDialog>().Show(playerStayingPoint, nameText, contentText, middleContent,btnContent,nextGoWhere,iconType, BtnClickCallback,UpdateText
            ,mdtype:MiddleDialogType.common,closeCallback:()=>{
                // Closing the dialog sets the flag checked above.
                GlobalDefine.CloseOpenNailWnd = true;
            });
        
    }





    void BtnClickCallback(System.Object data)
    {
        ConfigConstconfig naiLiCoin = ConfigManager.GetConfig<ConfigConstconfig>(150);
    }


    BagModel bagModel
    {
        get
        {
            return ModelManager.Get<BagModel>();
        }
    }

    void UpdateText(Text btnText,Text secondText,Text txtDesc)
    {
        if(btnText!= null && secondText != null)
        {
            ConfigConstconfig naiLiCoin = ConfigManager.GetConfig<ConfigConstconfig>(150);
        }
    }






    public void CheckUpdate()
    {
        // The events depend on the counts before and after the rebuild: going from 0 to 1 sends
        // add, and 1 to 1 sends nothing. Any rebuild that ends at 0 sends remove, even when the
        // list was already empty.
        int oldCount = upgradeMenuBtnInfoList.Count;     
        upgradeMenuBtnInfoList.Clear ();   
        CheckSkill ();
        int newCount = upgradeMenuBtnInfoList.Count;
        if(upgradeMenuBtnInfoList.Count == 0)
        {
            EventManager.Send (EventEnum.OnRemoveUpgradeIcon);
        }
        if(upgradeMenuBtnInfoList.Count > 0 && oldCount < newCount)
        {
            EventManager.Send (EventEnum.OnAddUpgradeIcon);
        }
    }

    public void BuyNaili()
    {
        // The request carries no fields, and the response reports the cost and the amount added.
        var msg = new MsgRequestPlayerBuyStayingPoint ();

        NetManager.SendMsg (msg);
    }

    void OnMsgResponsePlayerBuyStayingPoint(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        var rmsg = kmsg as MsgResponsePlayerBuyStayingPoint;
        // Only result 1 is handled, so other results show nothing.
        if (rmsg.result == 1)
        {
            string goldStr = LanguageManager.GetWord (1001416);
            goldStr = string.Format (goldStr, rmsg.cost);
            string naliStr = LanguageManager.GetWord (24002);

            int staying = rmsg.current_staying_point;


            naliStr = string.Format(naliStr,rmsg.add_staying_point,staying);
            // The cost tip appears only when something was paid; the tip with the added and
            // current staying points always follows.
            if (rmsg.cost != 0)
            {
                QuickTips.ShowMsg(goldStr);
            }
            QuickTips.ShowMsg(naliStr);
            EventManager.Send(EventEnum.OnBuyStayPointSuccess);

        }

    }
}
