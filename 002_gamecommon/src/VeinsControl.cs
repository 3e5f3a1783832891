/*
 * Handles the network exchange for activating the next meridian. Init registers a listener for the
 * activation response, and RequestActivateNextMeridian sends a request with no fields set. The
 * response handler broadcasts an event and, on success, shows a tip chosen from the meridian's
 * configuration.
 */
using game_common.net_msg;

public class VeinsControl : ControlBase
{
    VeinsModel _veinsModel = ModelManager.Get<VeinsModel>();
    public override void Init()
    {
        base.Init();
        RegistListener();
    }

    public override void Update()
    {

    }
    public override void ClearOnChangeRole()
    {

    }

    void OnSelfDataInit(object obj)
    {

    }
    public void RegistListener()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfDataInit);
        MsgRouter.instance.AddMsgListener<MsgActivateNextMeridianResponse>(OnMsgResponseActivateNextMeridian);
    }
    public void RequestActivateNextMeridian()
    {
        MsgActivateNextMeridianRequest request = new MsgActivateNextMeridianRequest();
        NetManager.SendMsg(request);
    }
    void OnMsgResponseActivateNextMeridian(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgActivateNextMeridianResponse response = m as MsgActivateNextMeridianResponse;
        // This event is sent for every response, before the result is checked.
        EventManager.Send(EventEnum.OnWeekDayRechargeInfoUpdate, null);
        // Only result 1 shows a tip. Other results, and meridian ids with no config entry, show
        // nothing.
        if (response.result == 1)
        {
            ConfigVeins veinsConfig = ConfigManager.GetConfig<ConfigVeins>((int)response.meridian_id);
            if (veinsConfig != null)
            {
                string tipsStr = "";
                // Config level 0 picks word 1604, and any other level picks word 1603.
                if (veinsConfig.Level != 0)
                {
                    tipsStr = LanguageManager.GetWord(1603);
                }
                else
                {
                    tipsStr = LanguageManager.GetWord(1604);
                }
                QuickTips.ShowMsg(tipsStr);
            }
        }
    }
}
