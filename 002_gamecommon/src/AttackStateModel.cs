/*
 * Tracks the local player's current fight mode and tells the rest of the client when it changes.
 * Init registers for player creation, scene initialisation and the change-fight-mode response. On
 * player creation the mode is read from the role's synced data, and a field callback keeps it
 * current after that. UpdateFightMode reads the current map's atkmode setting, may show a tip
 * naming the mode, and sends onAttackModeChanged. The direct server response only stores the new
 * mode; it raises no event.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf.Net;
using game_common.net_msg;

public class AttackStateModel : ModelBase {

    /// <summary>
    /// Built once, when the class is first used, and indexed by the mode value in UpdateFightMode,
    /// so its order must match the mode constants below (0 to 4).
    /// </summary>
    public static List<string> attackNameList = new List<string> { LanguageManager.GetWord(1001409),
        LanguageManager.GetWord(1001410), LanguageManager.GetWord(1001411), LanguageManager.GetWord(1002404), LanguageManager.GetWord(1002406)};

    public static List<string> attackBgNameList = new List<string> { "zjm_114", "zjm_112", "zjm_116", "zjm_113", "zjm_117" };
    //和服务器对应
    public static uint PeaceMode = 0;//和平模式
    public static uint ForceMode = 1;//强制模式
    public static uint AllMode = 2;//全体模式
    public static uint NationalFightMode = 3;//国战模式
    public static uint EnemyMode = 4;//敌对模式

    private uint _curAttackMode;

    public uint curAttackMode {
        get { return _curAttackMode; }
    }

    public override void Init()
    {
        base.Init();
        //监听自己角色数字类属性改变(玩家攻击模式变化)
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfPlayerCreated);
        EventManager.Regist(EventEnum.onSceneInited, OnSceneInited);
        MsgRouter.instance.AddMsgListener<MsgResponseChangeFightMode>(MsgResponseChangeFightMode);
    }

    private void OnSelfPlayerCreated(object obj) {
        // Seeds the mode at creation; later changes arrive through the field callback registered
        // next.
        _curAttackMode = RoleControl.MainRole.RoleBaseData.SyncData.fight_mode;
        RoleControl.MainRole.RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("fight_mode", ResponseFightMode);
    }
    /// <summary>
    /// Runs on every server update of fight_mode; it refreshes the mode, re-announces it and closes
    /// the switch window if it is open.
    /// </summary>
    void ResponseFightMode() {
        _curAttackMode = RoleControl.MainRole.RoleBaseData.SyncData.player.fight_mode;
        UpdateFightMode();
        //若打开了切换模式界面，就关闭
        if (UIManager.Instance.GetWndIntance<WndChangeAttackState>().IsVisible)
        {
            UIManager.Instance.HideWnd<WndChangeAttackState>();
        }
    }
    private void OnSceneInited(object obj) {
        UpdateFightMode();
    }
    /// <summary>
    /// Returns without sending onAttackModeChanged when there is no scene or map config, so
    /// listeners hear nothing until a scene is ready.
    /// </summary>
    private void UpdateFightMode() {
        if (SceneControl.CurScene == null)
        {
            return;
        }
        if (SceneControl.CurScene._configMapConfig == null)
        {
            return;
        }
        string fightModeParam = SceneControl.CurScene._configMapConfig.atkmode;
        // atkmode is a comma list; tips need at least two entries, and a third entry of 1 turns
        // the tip on. For example "0,1,1" shows the tip, while "0,1" gives tipOn 0.
        List<int> fightModelList = StringUtil.FormatStr2ListInt(fightModeParam, ',');
        if (fightModelList.Count >= 2)
        {
            int tipOn = fightModelList.Count > 2 ? fightModelList[2] : 0;
            // A uint above int.MaxValue wraps negative here, which this guard catches; values 5
            // and up still pass it.
            int index = (int)(_curAttackMode);
            if (index < 0) {
                Debug.LogError("index: " + index);
                return;
            }
            string modeName = attackNameList[index];
            if (tipOn == 1)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001413), modeName));
            }
        }
        // Sent whether or not the atkmode list had two entries.
        EventManager.Send(EventEnum.onAttackModeChanged, _curAttackMode);
    }

    public void MsgRequestChangeFightMode(uint attackModeType) {
        MsgRequestChangeFightMode netMsg = new MsgRequestChangeFightMode();
        netMsg.fight_mode = attackModeType;
        NetManager.SendMsg(netMsg);
    }

    private void MsgResponseChangeFightMode(ProtoBuf.Net.Msg kmsg, BaseConnector connector) {
        MsgResponseChangeFightMode response = kmsg as MsgResponseChangeFightMode;
        uint result = response.result;
        // Result 0 leaves the mode unchanged, result 1 stores the returned mode, and any other
        // value is ignored.
        if (result == 0) {
            return;
        }
        else if (result == 1) {
            _curAttackMode = response.fight_mode;
        }
    }

    /// <summary>
    /// Resets to 0, the PeaceMode value, until the next role's data is read.
    /// </summary>
    public override void ClearOnChangeRole() {
        _curAttackMode = 0;
    }
}
