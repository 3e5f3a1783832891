/// <summary>
/// Advances two deploy steps by sending a GoNextDeploy event for param1 and then one for param2, in
/// that order.
/// </summary>
public class GoNextTwoDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return 6; }
    }

    public override void Handle(DeployItemInfo info)
    {
        EventManager.Send(EventEnum.GoNextDeploy, info.param1);
        EventManager.Send(EventEnum.GoNextDeploy, info.param2);
    }
}
