/// <summary>
/// The window that announces a newly gained title. ViewFacade builds it at startup with the other
/// windows; its prefab is found by its class name like theirs.
/// </summary>
public class WndGetTitle : WndBase
{
}
