// Config effect ids (ConfigRoleeffectconfig) the input code plays; numbered here, nothing in the client confirms the id.
public enum EffectType
{
    RunClickFloor = 100001,
}
