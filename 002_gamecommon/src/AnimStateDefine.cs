/// <summary>
/// 角色动作状态的集合
/// </summary>
public class AnimStateDefine
{
    /// <summary>
    /// Each value is the layer name "Base Layer", a dot, then a state name, which is the full-path
    /// form Unity gives an Animator state. A string here refers to a state only if the controller's
    /// base layer has a state of exactly that name.
    /// </summary>
    public const string BORN = "Base Layer.born";                //出生
    public const string IDLE = "Base Layer.idle";                //待机
    public const string RUN = "Base Layer.run";                  //奔跑
    public const string MOUNT = "Base Layer.mount";              //骑坐骑
    public const string MOUNT_RUN = "Base Layer.mount_run";      //骑坐骑跑   
    public const string ATTACK_1 = "Base Layer.atk1";            //攻击动作1
    public const string ATTACK_2 = "Base Layer.atk2";            //攻击动作2
    public const string ATTACK_3 = "Base Layer.atk3";            //攻击动作3
    public const string SKILL_1 = "Base Layer.skill1";           //技能动作1
    public const string SKILL_2 = "Base Layer.skill2";            //技能动作2
    public const string SKILL_3 = "Base Layer.skill3";            //技能动作3
    public const string SKILL_4 = "Base Layer.skill4";            //技能动作4
    public const string SKILL_5 = "Base Layer.skill5";            //技能动作5
    public const string HIT = "Base Layer.hit";                  //受击
    public const string DIE = "Base Layer.die";                  //死亡
    /// <summary>
    /// DIE, DIE_1 and DIE_2 name three distinct states even though they carry the same comment.
    /// </summary>
    public const string DIE_1 = "Base Layer.die_1";              //死亡
    public const string DIE_2 = "Base Layer.die_2";              //死亡
    public const string SHOW = "Base Layer.show";                //登场
    public const string SHOW_UI = "Base Layer.showUI";                //登场
    public const string REST_1 = "Base Layer.rest1";                //休息web
    public const string REST_2 = "Base Layer.rest2";                //休息坐下
    public const string CHUANGONG = "Base Layer.chuangong";                //闯宫待机
    public const string DAZUO = "Base Layer.dazuo";                //金刚禅打坐
    public const string YUNQI = "Base Layer.yunqi";                //金刚禅运气
    //创建角色
    public const string Create_Role_Entry = "Base Layer.entry";
    /// <summary>
    /// The create-role set uses plain state names with no class prefix. Create_Role_Show holds the
    /// same string as SHOW, so the two constants compare equal.
    /// </summary>
    public const string Create_Role_Stand = "Base Layer.stand";
    public const string Create_Role_Switch1 = "Base Layer.switch1";
    public const string Create_Role_Switch2 = "Base Layer.switch2";
    public const string Create_Role_Show = "Base Layer.show";
    //login 渲染人物
    public const string Login_Camera_JianKe_Entry = "Base Layer.shuangjian_entry";
    public const string Login_Camera_JianKe_Switch1 = "Base Layer.shuangjian_switch1";
    public const string Login_Camera_JianKe_Switch2 = "Base Layer.shuangjian_switch2";
    public const string Login_Camera_JianKe_Stand = "Base Layer.shuangjian_stand";
    public const string Login_Camera_FaShi_Entry = "Base Layer.shanzhi_entry";
    public const string Login_Camera_FaShi_Switch1 = "Base Layer.shanzhi_switch1";
    public const string Login_Camera_FaShi_Switch2 = "Base Layer.shanzhi_switch2";
    public const string Login_Camera_FaShi_Stand = "Base Layer.shanzhi_stand";
}
