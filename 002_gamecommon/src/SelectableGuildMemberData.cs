/*
 * Pairs one guild member's data with a flag for whether that member is currently selected.
 */
using UnityEngine;
using game_common.net_msg;
using UnityEngine.UI;


//定义求助成员外层类
public class SelectableGuildMemberData
{
    public GuildMemberData memberData;
    public bool isSelect;
}
