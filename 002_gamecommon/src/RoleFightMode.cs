namespace protocol.game
{
    /// <summary>
    /// The player's fight mode as the server sends it in fight_mode (same values as
    /// AttackStateModel's modes).
    /// </summary>
    public enum RoleFightMode
    {
        RoleFightMode_Peace = 0,    //和平
        RoleFightMode_Guild = 1,    //强制（非本帮）
        RoleFightMode_All = 2,      //全体
        RoleFightMode_Revenge = 4,  //敌对（仇人）
    }
}
