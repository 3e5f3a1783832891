using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plain data carrier passed to the NPC dialog view; it has no behaviour of its own, so each field
/// means only what the reader of this record does with it.
/// </summary>
public class ShowDialogData
{
	/// <summary>
	/// 当前对话的npcID
	/// </summary>
	public int npcShowId;
    /// <summary>
    /// 当前的对话
    /// </summary>
    public int ResId;

    /// <summary>
    /// 当前的副本ID用来， 判断点返回时，判断是否可以修改剩余时间
    /// </summary>
    public int CopyId;

    /// <summary>
    /// 是否只更新描述不重新加载ui
    /// </summary>
    public bool isOnlyChangeDesc;
    /// <summary>
    /// 是否可以执行该npc的功能
    /// </summary>
    public bool isCanDoNpcFun;
    /// <summary>
    /// 不能执行时提示的文字
    /// </summary>
    public string canNotDonpcFunDesc;
    //模版id
	public int templateId;
	//把该标志设置为true：把monster对象传过来，里面有monster的id，根据这个monsterId去config表中找到要显示的npc的对话数据
	public bool IsNpcMonster;
	//每个Npc的状态要求：等级百分比 或者 击败的怪物id
	public Monster_Logic_State monster_logic_state;
	//传入一个参数值
	public int paramInt;
	/// <summary>
	/// Unsigned companion to paramInt for callers whose value does not fit a signed int.
	/// </summary>
	public uint paramUInt;
	//转换NPC的Id，比如：克勒姆去找祖邦，但直接显示祖邦
	public int NpcToId;
}
