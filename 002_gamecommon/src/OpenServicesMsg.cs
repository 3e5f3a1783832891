/*
 * Connects server updates of the player's openserveractivity field to the client: once the self
 * player exists it subscribes to that field, and on each change broadcasts
 * OnOpenServicesActivityUpdate and recomputes red dots. It also sends reward-claim requests by id.
 */
using game_common.net_msg;

public class OpenServicesMsg : ModelBase
{
    private OpenServicesModel _openServicesModel;

    public override void Init()
    {
        base.Init();
        RegistEvents();

        _openServicesModel = ModelManager.Get<OpenServicesModel>();
    }

    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfCreated);
    }

    private void ListenSelfCreated(object obj)
    {
        RoleControl.SelfPlayerData.RegisterFieldUpdateCallBack("openserveractivity",
            ListenOpenServicesActivityUpdate);
    }

    private void ListenOpenServicesActivityUpdate()
    {
        EventManager.Send(EventEnum.OnOpenServicesActivityUpdate, null);

        _openServicesModel.ChangedRedPointStatus();
    }

    public void ReqTakeOpenServicesReward(int id)
    {
        var msg = new MsgRequestTakeOpenServerActivityReward {id = id};
        NetManager.SendMsg(msg);
    }
}
