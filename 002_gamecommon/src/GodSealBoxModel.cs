/*
 * Sends seal box open requests to the server and shows the reward window with the returned items
 * and box experience when the response arrives; the listener is registered in Init.
 * IsCanOpenGodSealBox checks the GodMarkModel server flag first, then bag currencies.
 */
using game_common.net_msg;

public class GodSealBoxModel : ModelBase
{
    public override void Init()
    {
        base.Init();

        MsgRouter.instance.AddMsgListener<MsgResponseOpenShenYinBox>(OnResponseOpenShenYinBox);
    }

    private void OnResponseOpenShenYinBox(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        var msg = m as MsgResponseOpenShenYinBox;

        UIManager.Instance.ShowWnd<WndGodSealBoxReward>().Show(msg.items, msg.box_exp);
    }

    public void RequestOpenShenYinBox(int box_type, int num, int is_double)
    {
        NetManager.SendMsg(new MsgRequestOpenShenYinBox() 
        {
            box_type = box_type,
            open_num = num,
            is_double = is_double
        });
    }

    public bool IsCanOpenGodSealBox()
    {
        if (!ModelManager.Get<GodMarkModel>().IsOpenFromServer())
            return false;

        var bagModel = ModelManager.Get<BagModel>();
        // A positive amount of any one of these three currencies is enough.
        return bagModel.OwnMoney(36) > 0
            || bagModel.OwnMoney(37) > 0
            || bagModel.OwnMoney(38) > 0;
    }

}
