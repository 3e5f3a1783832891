/// <summary>
/// Kinds of hit a skill result carries (hit_type): plain hits, criticals, misses, immunities,
/// dodges, absorbs, life steal, control and kills.
/// </summary>
public enum SkillHitType
{
    SkillHit = 1,
    SkillHit_Cri = 2,
    SkillHit_Wu_Miss = 3,
    SkillHit_Mo_Mian = 4,
    SkillHit_Wu_Mian = 5,
    SkillDodge_Dis = 6,
    SkillDodge_Absorb = 7,
    SkillContrlLife_Num = 8,
    SkillDodge_XiXue = 9,
    SkillHit_SeKill = 10,
    SkillDodge_CONTROL = 11,
}
