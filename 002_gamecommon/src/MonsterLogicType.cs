/// <summary>
/// The monster's logic type, SceneMonster.monster_logic_type. The values are only server numbers
/// that nothing in the client confirms; common (no synced data) is 0 and the rest are numbered
/// from 1.
/// </summary>
public enum MonsterLogicType
{
    common = 0,
    normal_monster = 1,
    call_monster = 2,
    attack_monster = 3,
    async_monster = 4,
    partner_monster = 5,
    player = 6,
}
