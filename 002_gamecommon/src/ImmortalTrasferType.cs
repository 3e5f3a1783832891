/// <summary>
/// What MsgRequestChangeImmortal changes: the immortal's model effect or its grafted effect.
/// </summary>
public enum ImmortalTrasferType
{
    MODEL_EFFECT = 1,
    GRAFT_EFFECT = 2,
}
