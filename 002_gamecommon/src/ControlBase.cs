/// <summary>
/// Base for controllers: constructing any instance registers it with ControlManager, and Init,
/// Update and ClearOnChangeRole are empty hooks to override.
/// </summary>
public class ControlBase
{
    public System.Action _luaClearOnChangeRole;
    public System.Action _luaClearOnChangeRoled;
    public ControlBase()
    {
        ControlManager.Regist(this);
    }

    public virtual void Init() { }

    public virtual void Update() { }

    public virtual void ClearOnChangeRole() { }
}
