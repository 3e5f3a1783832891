/*
 * Shows a team dice-roll panel for dropped reward items, in two modes: a secret-area roll and a
 * dungeon roll identified by a roll uid. Roll-start events fill the drop list and the list of
 * players allowed to roll, make the window visible and call UpdateView, which fills five player
 * slots, reuses pooled reward cells and, through CheckRoll, starts a countdown and enables the
 * buttons while the local player has not rolled. Dice-result events replace the roll list and,
 * once every entry has rolled, arm a timer that hides the window. Button clicks send the roll
 * request to DungeonModel or SecretAreaModel depending on isDungeon, which OnHide resets along
 * with the roll list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;

public class WndSecretAreaRollView : WndBase
{
    /// <summary>
    /// Starting value of the countdown; DoRoll copies it into countTime, and the tick callback then
    /// shows 9, 8 … 0 and cancels itself when the count drops to -1.
    /// </summary>
    static int totalCountTime = 10;
    /// <summary>
    /// Five fixed player slots built in InitUI; UpdateView fills the first rollInfos.Count of them
    /// and hides the rest, so roll entries past the fifth are never displayed.
    /// </summary>
    List<PlayerInfoItem> playerItemList;
    GameObject _itemGo;
    GameObject _gridGo;
    List<PlayerRollInfo> rollInfos = new List<PlayerRollInfo>();
    List<RewardItemInfo> listItems = new List<RewardItemInfo>();
    Button Confirm;
    Text txt_countTime;
    Text txt_countTime1;
    GameObject goConfirm;
    GameObject Godungeon;
    GameObject goConfirmInDungeon;
    GameObject goCancelInDungeon;
    bool isDungeon;

    /// <summary>
    /// Timer handles use -1 for "none registered"; CancelRollTimer and RemoveCloseTimer test for it
    /// and reset it, so cancelling twice does not unregister twice.
    /// </summary>
    int timerId = -1;
    int closeTimerId = -1;
    int countTime;
    /// <summary>
    /// Marks that the countdown was started for the current roll, so repeated UpdateView calls do
    /// not restart it; OnReceiveRollItem and OnHide clear it.
    /// </summary>
    bool hasCount;

    /// <summary>
    /// Identifier of the current dungeon roll, passed back with every RequestRoll call.
    /// </summary>
    string roll_uid;

    List<game_common.net_msg.SActivityDropItemInfo> SActivityDropItemInfo;
    /// <summary>
    /// Player ids allowed to roll; only team members found in this list get a roll entry.
    /// </summary>
    List<uint> canRollList;

    public override void Init()
    {
        // Handlers are registered in Init rather than on show, so roll events arrive while the
        // window is hidden and OnReceiveRollItem can open it.
        EventManager.Regist(EventEnum.OnReceiveRollDice, OnReceiveRollDice);
        EventManager.Regist(EventEnum.selfPlayerCreated, OnLogin);
        EventManager.Regist(EventEnum.OnReceiveRollItem, OnReceiveRollItem);
        EventManager.Regist(EventEnum.OnReceiveRollItemWithUID, OnReceiveRollItemWithUID);

    }
    protected override void InitUI()
    {
        txt_countTime = GetComponent<Text>("Num");
        txt_countTime1 = GetComponent<Text>("Dungeon/BtnNum");
        _itemGo = GetGameObject("Rewards/item");
        // The template cell stays hidden; ShowItemList only clones it under the Rewards grid.
        _itemGo.SetActive(false);
        _gridGo = GetGameObject("Rewards");
        goConfirm = GetGameObject("Confirm");
        Godungeon = GetGameObject("Dungeon");
        goConfirmInDungeon = GetGameObject("Dungeon/BtnConfirm");
        goCancelInDungeon = GetGameObject("Dungeon/BtnCancel");
        UIButton.Get(goConfirm)._onClick = OnClick;
        UIButton.Get(GetGameObject("Dungeon/BtnConfirm"))._onClick = OnClick;
        UIButton.Get(GetGameObject("Dungeon/BtnCancel"))._onClick = ClickClose;
        // The close button is hidden yet still wired to ClickClose, which does something only in
        // dungeon mode.
        GetGameObject("Close").SetActive(false);
        UIButton.Get(GetGameObject("Close"))._onClick = ClickClose;
        playerItemList = new List<PlayerInfoItem>();
        playerItemList.Add(new PlayerInfoItem(GetGameObject("Players/item_0")));
        playerItemList.Add(new PlayerInfoItem(GetGameObject("Players/item_1")));
        playerItemList.Add(new PlayerInfoItem(GetGameObject("Players/item_2")));
        playerItemList.Add(new PlayerInfoItem(GetGameObject("Players/item_3")));
        playerItemList.Add(new PlayerInfoItem(GetGameObject("Players/item_4")));
    }
    protected override void OnShow()
    {
        UpdateView();
        // Chooses between the dungeon confirm/cancel pair and the single confirm button, so
        // isDungeon has to be set before IsVisible turns true.
        Godungeon.SetActive(isDungeon);
        goConfirm.SetActive(!isDungeon);
    }
    protected override void OnHide()
    {
        hasCount = false;
        rollInfos.Clear();
        isDungeon = false;
    }

    /// <summary>
    /// Reuses pooled reward cells before creating new ones: with five pooled cells, three drops
    /// reuse cells 0–2 and hide 3–4, while seven drops reuse all five and clone two more into the
    /// pool.
    /// </summary>
    void ShowItemList()
    {
        var sb = SActivityDropItemInfo.GetEnumerator();
        int index = 0;
        while (sb.MoveNext())
        {
            RewardItemInfo item = null;
            if (index < listItems.Count)
            {
                item = listItems[index];
                item.gameObject.SetActive(true);
            }
            else
            {
                var go = UGUITools.AddChild(_gridGo, _itemGo);
                item = new RewardItemInfo(go);
                item.gameObject.SetActive(true);
                listItems.Add(item);
            }
            item.UpdateView(sb.Current.item_id, sb.Current.item_num);
            index++;
        }
        for (int i = index; i < listItems.Count; i++)
        {
            listItems[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Dungeon mode sends RequestRoll with the roll uid and 0; otherwise the secret-area model
    /// sends its own dice request.
    /// </summary>
    void OnClick(GameObject go)
    {
        if (isDungeon)
        {
            ModelManager.Get<DungeonModel>().RequestRoll(roll_uid, 0);
        }
        else
        {
            ModelManager.Get<SecretAreaModel>().MsgRequestRollDice();
        }
    }
    /// <summary>
    /// Cancel sends the same dungeon request with 1 instead of 0 and hides the window at once;
    /// outside dungeon mode the click has no effect.
    /// </summary>
    void ClickClose(GameObject go)
    {
        if (isDungeon)
        {
            ModelManager.Get<DungeonModel>().RequestRoll(roll_uid, 1);
            IsVisible = false;
        }
    }

    void UpdateView()
    {
        // Returns before the UI exists or while hidden; rollInfos and the drop list stay filled,
        // so the next call after showing draws them.
        if (IsVisible == false || CachedGo == null) return;
        for (int i = 0, len = playerItemList.Count; i < len; i++)
        {
            if (i < rollInfos.Count)
            {

                playerItemList[i].UpdateView(rollInfos[i], isDungeon);
            }
            else
            {
                playerItemList[i].UpdateView(null, isDungeon);
            }
        }
        ShowItemList();
        // Runs last so the button state reflects the roll list just drawn.
        CheckRoll();
    }

    void RegistRollTimer()
    {
        // Each tick lowers countTime and writes it to both countdown labels, one per button
        // layout; the tick that takes it below zero cancels the timer without updating the text.
        timerId = TimerManager.Regist(1, (id) =>
        {
            countTime--;
            if (countTime < 0)
            {
                CancelRollTimer();
            }
            else
            {
                txt_countTime.text = countTime.ToString();
                txt_countTime1.text = countTime.ToString();
            }
        });
    }
    void CancelRollTimer()
    {
        if (timerId != -1)
        {
            TimerManager.UnRegist(timerId);
            timerId = -1;
        }
    }
    /// <summary>
    /// While the local player has no rolled entry, the first call per roll starts the countdown and
    /// enables the buttons of the current mode; once the player has rolled, every call grays all
    /// three buttons in both modes.
    /// </summary>
    void CheckRoll()
    {
        int diceNum = 0;
        if (CheckHasRoll(out diceNum) == false)
        {
            if (hasCount == false)
            {
                hasCount = true;
                DoRoll();
                if (!isDungeon)
                {
                    UGUITools.SetGray(goConfirm, false);
                }
                else
                {
                    UGUITools.SetGray(goConfirmInDungeon, false);
                    UGUITools.SetGray(goCancelInDungeon, false);
                }
            }
        }
        else
        {
            UGUITools.SetGray(goConfirm, true);
            UGUITools.SetGray(goConfirmInDungeon, true);
            UGUITools.SetGray(goCancelInDungeon, true);
        }
    }
    void DoRoll()
    {
        // Cancelling first keeps a single tick timer running when a new roll starts before the old
        // countdown ends.
        CancelRollTimer();
        countTime = totalCountTime;
        txt_countTime.text = countTime.ToString();
        txt_countTime1.text = countTime.ToString();
        RegistRollTimer();
    }
    void CancelRoll()
    {
        CancelRollTimer();
    }
    /// <summary>
    /// Looks only for the local player's entry; the dice value comes out through diceNum and the
    /// result is true only if that entry has hasRoll set.
    /// </summary>
    bool CheckHasRoll(out int diceNum)
    {
        diceNum = 0;
        for (int i = 0, len = rollInfos.Count; i < len; i++)
        {
            if (rollInfos[i].playerId == RoleModel.PlayerId)
            {
                if (rollInfos[i].hasRoll)
                {
                    diceNum = rollInfos[i].diceNum;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Copies the received entries into the window's own list, then checks for completion before
    /// redrawing.
    /// </summary>
    void OnReceiveRollDice(object obj)
    {

        var list = obj as List<PlayerRollInfo>;
        rollInfos.Clear();
        for (int i = 0, len = list.Count; i < len; i++)
        {
            rollInfos.Add(list[i]);
        }
        CheckIsClose(rollInfos);
        UpdateView();
    }
    /// <summary>
    /// Builds a roll entry from team data, marking the captain; returns null when the id is not a
    /// current teammate.
    /// </summary>
    public static PlayerRollInfo GetInfo(uint playerId, int dice, bool hasRoll)
    {
        uint captainId = ModelManager.Get<TeamModel>().GetCaptainId();
        var data = ModelManager.Get<TeamModel>().GetTeammateInfoById(playerId);
        if (data != null)
        {
            return new PlayerRollInfo
            {
                playerId = data.playerid,
                name = data.name,
                modelId = data.modelid,
                isTeamLeader = captainId == data.playerid,
                diceNum = dice,
                hasRoll = hasRoll,
            };
        }
        return null;
    }
    /// <summary>
    /// Any pending close timer is removed first, so a new result set restarts the delay; an empty
    /// list counts as everyone having rolled.
    /// </summary>
    void CheckIsClose(List<PlayerRollInfo> list)
    {
        RemoveCloseTimer();
        for (int i = 0, len = list.Count; i < len; i++)
        {
            if (list[i].hasRoll == false)
            {
                return;
            }
        }
        closeTimerId = TimerManager.Regist(2, (id) =>
        {
            // Hides only if the window is still visible when the timer fires.
            if (IsVisible)
            {
                IsVisible = false;
            }
        }, 1);
    }
    void RemoveCloseTimer()
    {
        if (closeTimerId != -1)
        {
            TimerManager.UnRegist(closeTimerId);
            closeTimerId = -1;
        }
    }

    /// <summary>
    /// On self-player creation, a visible secret-area roll re-requests dice data from TeamModel,
    /// while a visible dungeon roll simply closes.
    /// </summary>
    void OnLogin(object obj)
    {
        if (isDungeon == false)
        {
            if (IsVisible)
            {
                ModelManager.Get<TeamModel>().TeamDiceDataRequest();
            }
        }
        else
        {
            if (IsVisible)
            {
                IsVisible = false;
            }
        }
    }

    void OnReceiveRollItemWithUID(object obj)
    {
        // Set before forwarding so that OnShow and UpdateView, reached through OnReceiveRollItem,
        // already draw the dungeon layout.
        isDungeon = true;
        var data = obj as game_common.net_msg.MsgBrocastStartRoll;
        // This local list shadows the field of the same name; the field itself is assigned inside
        // OnReceiveRollItem.
        List<game_common.net_msg.SActivityDropItemInfo> SActivityDropItemInfo = new List<game_common.net_msg.SActivityDropItemInfo>();
        var iter = data.item_list.GetEnumerator();
        while (iter.MoveNext())
        {
            game_common.net_msg.SActivityDropItemInfo sb = new game_common.net_msg.SActivityDropItemInfo();
            SActivityDropItemInfo.Add(sb);
            sb.item_id = iter.Current;
            // The dungeon message carries only item ids, so every drop is shown with a count of 1.
            sb.item_num = 1;
        }
        roll_uid = data.roll_uid;
        // Packs the data into the same object-array shape that OnReceiveRollItem receives from its
        // own event: drops first, player ids second.
        OnReceiveRollItem(new object[] { SActivityDropItemInfo, data.player_list });
    }

    void OnReceiveRollItem(object obj)
    {
        var value = (object[])obj;
        SActivityDropItemInfo = (List<game_common.net_msg.SActivityDropItemInfo>)value[0];
        canRollList = (List<uint>)value[1];
        // An empty or null drop list is logged and the window is neither opened nor updated.
        if (SActivityDropItemInfo == null || SActivityDropItemInfo.Count == 0)
        {
            Log.LogError("SDropItemInfo为空");
            return;
        }
        // A new roll cancels any pending auto-close and clears hasCount so CheckRoll restarts the
        // countdown.
        RemoveCloseTimer();
        hasCount = false;
        if (!IsVisible)
            IsVisible = true;
        PlayerRollInfo info = null;
        rollInfos.Clear();
        List<game_common.net_msg.TeamPlayer> teamInfos = ModelManager.Get<TeamModel>().selfTeamPlayerList;

        uint captainId = ModelManager.Get<TeamModel>().GetCaptainId();
        // Logged but not fatal; the roll continues with no entry marked as captain.
        if (captainId == 0)
        {
            Log.LogError("秘境:获取不到队长");
        }
        for (int j = 0, len = teamInfos.Count; j < len; j++)
        {
            var data = teamInfos[j];
            // Skips players absent from canRollList, those whose state equals 1, and those
            // TeamUtil identifies as partners.
            if (canRollList.Contains(data.playerid) && data.state != 1 && !TeamUtil.IsParnter(data))
            {
                info = new PlayerRollInfo();
                info.playerId = data.playerid;
                info.name = data.name;
                info.modelId = data.modelid;
                // New entries start at dice 0 with hasRoll false, so the local player counts as
                // not yet rolled until OnReceiveRollDice replaces the list.
                info.diceNum = 0;
                info.isTeamLeader = data.playerid == captainId;
                rollInfos.Add(info);
            }
        }
        UpdateView();
    }

    public override void ClearOnChangeRole()
    {
        IsVisible = false;
    }
}

public class PlayerInfoItem : BaseItemView
{
    Image img_head;
    Text name;
    Text score;

    public PlayerInfoItem(GameObject go) : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        img_head = GetComponent<Image>("Head/Icon");
        name = GetComponent<Text>("Name");
        score = GetComponent<Text>("Score");
    }

    /// <summary>
    /// Draws one slot from a roll entry or hides it when info is null; the head icon takes two
    /// config lookups, career config by modelId, then resource model by that config's ModelId.
    /// </summary>
    public void UpdateView(PlayerRollInfo info, bool isDungeon)
    {
        if (info != null)
        {
            if (!Active) Active = true;
            ConfigCareerconfig config = ConfigManager.GetConfig<ConfigCareerconfig>(info.modelId);
            ConfigResmodel ressConfig = ConfigManager.GetConfig<ConfigResmodel>(config.ModelId);
            if (ressConfig == null)
            {
                Log.LogError("ConfigResmodel表不存在id：" + info.modelId);
                // On a missing resource entry the slot keeps whatever name and score it showed
                // before.
                return;
            }
            UGUITools.SetImageSprite(img_head, "ui/bossicon", ressConfig.HeadIcon);
            this.name.text = info.name;
            // Outside dungeon mode the captain's total is shown as the base roll plus a colored
            // "+5": diceNum 8 shows "3" with the "+5" suffix, while diceNum 4 gives -1, is clamped
            // to 0 and shows "0" with no suffix.
            int shownScore = info.isTeamLeader && !isDungeon ? info.diceNum - 5 : info.diceNum;
            if (shownScore < 0)
            {
                shownScore = 0;
            }
            score.text = shownScore.ToString() + ((info.isTeamLeader && (shownScore > 0) && !isDungeon) ? "<color=#0fa21b>+5</color>" : "");
        }
        else
        {
            if (Active) Active = false;
        }
    }

}
public class PlayerRollInfo
{
    public uint playerId;
    public string name;
    public int modelId;
    public int headId;
    public int diceNum;
    public bool isTeamLeader;
    public bool hasRoll;

}
/// <summary>
/// Reward cell whose item template shares the cell's own GameObject.
/// </summary>
public class RewardItemInfo : BaseItemView
{
    public TemplateItemCell item;
    public Text name;

    public RewardItemInfo(GameObject go) : base(go)
    {
        InitView();
    }
    protected override void InitView()
    {
        item = new TemplateItemCell();
        item.go = gameObject;
        name = GetComponent<Text>("name");
    }
    public void UpdateView(int itemId, int num)
    {
        // Id and count are stored before the config check, so the cell data changes even when the
        // name lookup fails and the old name stays.
        item.templateId = itemId;
        item.count = num;
        var cfg = ConfigManager.GetConfig<ConfigItemBase>(itemId);
        if (cfg == null)
        {
            Log.LogError("道具表不存在ID:" + itemId);
            return;
        }
        name.text = cfg.ItemName;
    }
}

public class SecretAreaKeyData
{
    public int gold;
    public int silver;
    public int copper;
    public void SetData(game_common.net_msg.MsgBroadcastSecretAreaTeamKey data)
    {
        // A null message resets all three key counts to zero instead of keeping the previous
        // values.
        if (data == null)
        {
            gold = 0;
            silver = 0;
            copper = 0;
        }
        else
        {
            this.gold = data.gold_key_num;
            this.silver = data.silver_key_num;
            this.copper = data.copper_key_num;
        }
    }
}
