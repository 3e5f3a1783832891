/// <summary>
/// Render layers of the roles: others are on 9 and the player's own role on 10 (RoleBase,
/// RoleSelf); NPCs and monsters get their own layers after those.
/// </summary>
public enum RoleLayerType
{
    NPC = 11,
    MONSTER = 12,
}
