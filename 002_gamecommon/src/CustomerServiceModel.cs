/*
 * Keeps the VIP customer-service tiers sent by the server and picks the tier the main role
 * currently qualifies for. Creating the own player triggers a request. The response replaces the
 * tier list and tells WndVipCustomerServiceIcon to recheck its visibility. Both windows read the
 * chosen tier through GetCurTotalPayWeChatQRCodeInfo.
 */
using System.Collections.Generic;
using game_common.net_msg;

public class WeChatQRCodeInfo
{
    public int lv;
    public int payTotalMoney;
    public int showHour;
    public string wechatName;
    public string wechatPicName;
}

public class CustomerServiceModel : ModelBase
{
    private List<WeChatQRCodeInfo> _wechatQRCodeInfoList = new List<WeChatQRCodeInfo>();

    private PayModel _payModel;
    private LoginModel _loginModel;
    
    public override void Init()
    {
        base.Init();
        _payModel = ModelManager.Get<PayModel>();
        _loginModel = ModelManager.Get<LoginModel>();
        MsgRouter.instance.AddMsgListener<MsgResponseCustomerVipData>(OnMsgResponseCustomerVipData);
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfPlayerCreated);
    }
    
    private void OnSelfPlayerCreated(object obj)
    {
        MsgRequestCustomerVipData();
    }

    public WeChatQRCodeInfo GetCurTotalPayWeChatQRCodeInfo()
    {
        // Callers cannot tell this null from the null returned when no tier fits.
        if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData == null)
        {
            return null;
        }
        
        int totalPay = _payModel.numFillTotal;
        int infoNum = _wechatQRCodeInfoList.Count;
        // Starts with no tier and moves to each reachable tier whose spend is met, so a player at
        // or above every tier's level and spend gets the highest tier.
        int infoIndex = -1;
        int lv = RoleControl.MainRole.RoleBaseData._level;
        for (int i = 0; i < infoNum; ++i)
        {
            WeChatQRCodeInfo info = _wechatQRCodeInfoList[i];
            if (lv >= info.lv)
            {
                if (totalPay < info.payTotalMoney)
                {
                    break;
                }
                else if (totalPay == info.payTotalMoney)
                {
                    infoIndex = i;
                    break;
                }
                infoIndex = i;
            }
        }
        if (infoIndex >= 0)
        {
            return _wechatQRCodeInfoList[infoIndex];
        }
        return null;
    }

    public void MsgRequestCustomerVipData()
    {
        var msg = new MsgRequestCustomerVipData();
        NetManager.SendMsg(msg);
    }

    void OnMsgResponseCustomerVipData(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgResponseCustomerVipData msg = kmsg as MsgResponseCustomerVipData;
        
        List<CustomerVipData> dataList = msg.vip_data;
        // Cleared first so each response replaces the tiers. An empty response leaves no tier, and
        // the selection then returns null.
        _wechatQRCodeInfoList.Clear();
        for (int i = 0; i < dataList.Count; ++i)
        {
            CustomerVipData customerVipData = dataList[i];
            WeChatQRCodeInfo info = new WeChatQRCodeInfo();
            info.lv = customerVipData.level;
            info.showHour = customerVipData.show_hour;
            info.payTotalMoney = customerVipData.pay_num;
            info.wechatName = customerVipData.wechat;
            
            _wechatQRCodeInfoList.Add(info);
        }

        WndVipCustomerServiceIcon wndVipCustomerServiceIcon = UIManager.Instance.GetWndIntance<WndVipCustomerServiceIcon>();
        wndVipCustomerServiceIcon.CheckIconVisible();
    }
}
