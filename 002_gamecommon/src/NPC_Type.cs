/// <summary>
/// NPC config ids that the NPC talk window treats apart. The ids are config numbers that nothing in
/// the client confirms; they are numbered here.
/// </summary>
public enum NPC_Type
{
    HISTORIAN = 9301,
    IMMORTAL_FRUIT = 9302,
}
