/// <summary>
/// Names numeric sound ids and one frame timing value as constants, which callers use instead of
/// raw numbers.
/// </summary>
public class SoundDefine
{
    /// <summary>每桢播放时间</summary>
    public const float SOUND_FRAME_PER_SECOND = 0.05f;
    /// <summary>登录界面音乐</summary>
    public const int SOUND_LOGIN_WND = 100;
    /// <summary>打开界面</summary>
    public const int SOUND_OPEN_WND = 200;
    /// <summary>关闭界面</summary>
    public const int SOUND_CLOSE_WND = 201;
    /// <summary>升级</summary>
    public const int SOUND_UPGRADE = 101;
    /// <summary>进入战斗界面</summary>
    public const int SOUND_ENTER_FIGHT_SCENE = 300;
    /// <summary>战斗胜利</summary>
    public const int SOUND_FIGHT_WIN = 301;
    /// <summary>战斗失败</summary>
    public const int SOUND_FIGHT_LOSE = 302;
    /// <summary>点击技能cd中(表现)</summary>
    public const int SOUND_CLICK_SKILL_FAIL = 303;
    /// <summary>精力不足(表现)</summary>
    public const int SOUND_NOT_ENOUGH_ENERGY = 304;
}
