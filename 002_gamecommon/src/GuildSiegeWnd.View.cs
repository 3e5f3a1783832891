/*
 * Builds the guild siege window's sub-views from a shared model: a top bar with both guilds'
 * scores, attack counts, state and countdown; a bottom panel for the selected territory; a middle
 * strip of territory rooms; a popup listing attack records; and the room widget itself. Each view
 * reads GuildSiegeModel and the owning WndGuildSiege (current page data, curSelectIndex,
 * CurSubPage) and writes Unity UI components it looked up by path in InitView. Clicks in the
 * middle and bottom views change the window's curSelectIndex or call model request methods. Each
 * room loads its fire effects lazily through the window and keeps them attached to itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

/// <summary>
/// Top bar showing both guilds' score progress and attack totals, the activity state, the player's
/// remaining attacks and, during the active phase, a per-second countdown driven by a TimerManager
/// registration.
/// </summary>
public class GuildSiegeTopView : BaseSubView
{
    private Button _btn_introduce;
    private Button _btn_self_score_icon;
    private Button _btn_enemy_score_icon;

    private Text _txt_self_guild_name;
    private Text _txt_self_guild_fight_score;
    private Text _txt_self_guild_fight_times;
    private Text _txt_enemy_guild_name;
    private Text _txt_enemy_guild_fight_score;
    private Text _txt_enemy_guild_fight_times;
    private Text _txt_act_time;
    private Text _txt_state;
    private Text _txt_self_fight_times;

    private Slider _sld_self_fight_score;
    private Slider _sld_enemy_fight_score;

    /// <summary>
    /// Owning window, passed in at construction.
    /// </summary>
    private WndGuildSiege _mainWnd;
    /// <summary>
    /// Remaining countdown value, decremented once per CountTime call.
    /// </summary>
    private int _countTime;
    /// <summary>
    /// Id of the active countdown registration; StopCount resets it to 0 after unregistering.
    /// </summary>
    private int _timerId = -1;

    public GuildSiegeTopView(GameObject go,WndGuildSiege mainWnd) : base(go)
    {
        _mainWnd = mainWnd;
    }


    protected override void InitView()
    {
        // Lookups use paths relative to the root passed to the constructor, so renaming a node in
        // the prefab breaks the matching line here.
        _btn_introduce = GetComponent<Button>("GuildFightInfo/btn_introduce");
        _btn_introduce.onClick.AddListener(OnClickIntroduce);
        _btn_introduce.gameObject.AddMissingComponent<UIButton>();

        _btn_self_score_icon = GetComponent<Button>("GuildFightInfo/left_self/icon");
        _btn_enemy_score_icon = GetComponent<Button>("GuildFightInfo/right_enemy/icon");

        _txt_self_guild_name = GetComponent<Text>("GuildFightInfo/left_self/txt_guild_name");
        _txt_self_guild_fight_score = GetComponent<Text>("GuildFightInfo/left_self/txt_score");
        _txt_self_guild_fight_times = GetComponent<Text>("GuildFightInfo/left_self/txt_fight_times");
        _txt_enemy_guild_name = GetComponent<Text>("GuildFightInfo/right_enemy/txt_guild_name");
        _txt_enemy_guild_fight_score = GetComponent<Text>("GuildFightInfo/right_enemy/txt_score");
        _txt_enemy_guild_fight_times = GetComponent<Text>("GuildFightInfo/right_enemy/txt_fight_times");
        _txt_act_time = GetComponent<Text>("GuildFightInfo/txt_time");
        _txt_state = GetComponent<Text>("GuildFightInfo/txt_state");
        _txt_self_fight_times = GetComponent<Text>("GuildFightInfo/txt_left_times");

        _sld_self_fight_score = GetComponent<Slider>("GuildFightInfo/left_self/sld_score");
        _sld_enemy_fight_score = GetComponent<Slider>("GuildFightInfo/right_enemy/sld_score");
    }

    private void OnClickIntroduce()
    {
        // Opens three positioned tips at once; the second and third reuse the same text at
        // mirrored x positions (426 and -426), one for each side of the bar.
        WndMultiTips.Show(new List<SingleTipsData>
        {
            new SingleTipsData(LanguageManager.GetWord(1001097),new Vector2(-125,178),new Vector2(350,84)),
            new SingleTipsData(LanguageManager.GetWord(1001098),new Vector2(426,254),new Vector2(162,30)),
            new SingleTipsData(LanguageManager.GetWord(1001098),new Vector2(-426,254),new Vector2(162,30)),
        });
    }

    /// <summary>
    /// Rebuilds every label from the model and restarts the countdown, so it can be called
    /// repeatedly without stacking timers.
    /// </summary>
    public void UpdateView()
    {
        // Cancels any countdown from an earlier call before a new one may be registered below.
        StopCount();
        GuildSiegeModel model = ModelManager.Get<GuildSiegeModel>();
        // The self guild's maximum score is the enemy's territory count times ScorePerPerson, and
        // the enemy's maximum uses the self guild's count; e.g. 10 enemy territories at 3 points
        // each gives a self maximum of 30.
        int selfTotalScore = model.EnemyGuildSiegeData.TotalTerritoryCount*GuildSiegeModel.ScorePerPerson;
        int emenyTotalScore = model.SelfGuildSiegeData.TotalTerritoryCount*GuildSiegeModel.ScorePerPerson;
        

        _txt_self_guild_name.text = model.SelfGuildSiegeData.SiegeData.guild_name;
        _txt_self_guild_fight_score.text = string.Format("{0}/{1}", model.SelfGuildSiegeData.SiegeData.total_score, selfTotalScore);
        // Fill ratio for the slider, clamped to 0..1 so a score above the maximum still shows a
        // full bar; e.g. 45 of 30 gives 1.5, clamped to 1.
        float percent = model.SelfGuildSiegeData.SiegeData.total_score / (float)selfTotalScore;
        percent = Mathf.Clamp(percent, 0, 1);
        _sld_self_fight_score.value = percent;
        _txt_self_guild_fight_times.text = model.SelfGuildSiegeData.SiegeData.total_attack_times.ToString();

        _txt_enemy_guild_name.text = model.EnemyGuildSiegeData.SiegeData.guild_name;
        _txt_enemy_guild_fight_score.text = string.Format("{0}/{1}", model.EnemyGuildSiegeData.SiegeData.total_score, emenyTotalScore);
        float percent1 = model.EnemyGuildSiegeData.SiegeData.total_score / (float)emenyTotalScore;
        percent1 = Mathf.Clamp(percent1, 0, 1);
        _sld_enemy_fight_score.value = percent1;
        _txt_enemy_guild_fight_times.text = model.EnemyGuildSiegeData.SiegeData.total_attack_times.ToString();

        // Only the active state shows the time label and starts a countdown; the prepare and end
        // states hide it, and any other state value leaves the state text and time label as they
        // were.
        if (model.CurGuildSiegeActState == GuildSiegeActState.Prepare)
        {
            _txt_state.text = LanguageManager.GetWord(1001099);
            _txt_act_time.gameObject.SetActive(false);
        }
        else if (model.CurGuildSiegeActState == GuildSiegeActState.Active)
        {
            _txt_state.text = LanguageManager.GetWord(1001100);
            _txt_act_time.gameObject.SetActive(true);

            // Remaining time is (stateEndEtc*1000 - ServerTime.seconds) * 0.001, truncated to int
            // and floored at 0; e.g. a difference of 5400000 yields 5400.
            long startOver = model.stateEndEtc * 1000;
            int timer = Mathf.Max(0, (int)((startOver - (long)ServerTime.seconds) * 0.001f));
            _countTime = timer;
            _txt_act_time.text = Util.FormatTime(_countTime, TimeFormatType.Hour_Min, LanguageManager.GetWord(1000515));

            // Stores the returned id so StopCount can cancel it; the remaining value is passed as
            // the third argument along with CountTime and 1f.
            _timerId = TimerManager.Regist(1f, CountTime, timer);
        }
        else if (model.CurGuildSiegeActState == GuildSiegeActState.End)
        {
            _txt_state.text = LanguageManager.GetWord(1001101);
            _txt_act_time.gameObject.SetActive(false);
        }

        //left times
        GuildMemberSiegeWarData memberData = model.SelfGuildSiegeData.GetGuildMemberSiegeData(RoleModel.PlayerId);
        var leftTimes = GuildSiegeModel.TotalAttackTimes;
        if (memberData != null)
        {
            leftTimes -= memberData.attack_times;
            // Clamping keeps the display within 0..TotalAttackTimes; e.g. a total of 3 with 5
            // recorded attacks gives -2, shown as 0.
            leftTimes = Mathf.Clamp(leftTimes, 0, GuildSiegeModel.TotalAttackTimes);
        }
        _txt_self_fight_times.text = string.Format(LanguageManager.GetWord(1001102), leftTimes);
    }


    /// <summary>
    /// Timer callback: steps the countdown down by one and redraws it. Once it reaches zero it asks
    /// the model for fresh siege data with the Open request type.
    /// </summary>
    private void CountTime(int id)
    {
        _countTime--;
        _txt_act_time.text = Util.FormatTime(_countTime, TimeFormatType.Hour_Min, LanguageManager.GetWord(1000515));
        if (_countTime <= 0)
        {
            ModelManager.Get<GuildSiegeModel>().MsgRequestGetSiegeWarData(GuildSiegeDataRequireType.Open);
        }
    }

    /// <summary>
    /// Unregisters the stored timer and sets the id to 0, so a second call without a new
    /// registration does nothing.
    /// </summary>
    public void StopCount()
    {
        if (_timerId != 0)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = 0;
        }
    }

}

/// <summary>
/// Bottom panel for the territory at the window's curSelectIndex: left and right buttons step that
/// index, three buttons send attack requests, and the lower area shows either the self guild's
/// attack records on that territory or the enemy territory's defence result.
/// </summary>
public class GuildSiegeBottomView : BaseSubView
{
    private Button _btn_left;
    private Button _btn_right;
    private Button _btn_introduce;
    private Button _btn_I_star;
    private Button _btn_II_star;
    private Button _btn_III_star;
    private Text _txt_name;
    private Text _txt_self_info1_atk_name;
    private Text _txt_self_info2_atk_name;
    private Text _txt_enemy_suc_defend_times;
    private Text _txt_attack_history_name;
    private GameObject _go_info1_has_fight;
    private GameObject _go_info1_no_fight;
    private GameObject _go_info2_has_fight;
    private GameObject _go_info2_no_fight;
    private GameObject _go_self_info;
    private GameObject _go_enemy_info;
    private GameObject _go_enemy_suc_defend;
    private GameObject _go_enemy_history;
    /// <summary>
    /// Star rows for the two attack slots shown on a self-guild territory.
    /// </summary>
    private GuildSiegeStarGroup _info1_has_fight_stars;
    private GuildSiegeStarGroup _info2_has_fight_stars;
  

    private WndGuildSiege _mainWnd;
    /// <summary>
    /// Popup opened by the introduce button and hidden again on every UpdateView.
    /// </summary>
    private GuildSiegePersonFightDetailInfo _fightDetailInfo;
    /// <summary>
    /// Star row for the latest attack shown in the enemy history area.
    /// </summary>
    private GuildSiegeStarGroup _stars;
    public GuildSiegeBottomView(GameObject go, WndGuildSiege mainWnd) : base(go)
    {
        _mainWnd = mainWnd;
    }

    protected override void InitView()
    {
        _txt_name = GetComponent<Text>("Operate/txt_name");

        _btn_left = GetComponent<Button>("Operate/btn_left");
        _btn_left.onClick.AddListener(OnClickLeft);
        _btn_left.gameObject.AddMissingComponent<UIButton>();

        _btn_right = GetComponent<Button>("Operate/btn_right");
        _btn_right.onClick.AddListener(OnClickRight);
        _btn_right.gameObject.AddMissingComponent<UIButton>();

        _btn_introduce = GetComponent<Button>("Operate/infos_self/btn_introduce");
        _btn_introduce.onClick.AddListener(OnClickIntroduce);
        _btn_introduce.gameObject.AddMissingComponent<UIButton>();

        _btn_I_star = GetComponent<Button>("Operate/infos_enemy/btns/btn_1");
        _btn_I_star.onClick.AddListener(OnClickChallengeI);
        _btn_I_star.gameObject.AddMissingComponent<UIButton>();

        _btn_II_star = GetComponent<Button>("Operate/infos_enemy/btns/btn_2");
        _btn_II_star.onClick.AddListener(OnClickChallengeII);
        _btn_II_star.gameObject.AddMissingComponent<UIButton>();

        _btn_III_star = GetComponent<Button>("Operate/infos_enemy/btns/btn_3");
        _btn_III_star.onClick.AddListener(OnClickChallengeIII);
        _btn_III_star.gameObject.AddMissingComponent<UIButton>();

        _txt_enemy_suc_defend_times = GetComponent<Text>("Operate/infos_enemy/suc_defend/txt_suc_defend_times");
        _txt_self_info1_atk_name = GetComponent<Text>("Operate/infos_self/info_1/has_fight/txt_name");
        _txt_self_info2_atk_name = GetComponent<Text>("Operate/infos_self/info_2/has_fight/txt_name");
        _txt_attack_history_name = GetComponent<Text>("Operate/infos_enemy/history/txt_name");
        _go_info1_has_fight = GetGameObject("Operate/infos_self/info_1/has_fight");
        _go_info1_no_fight = GetGameObject("Operate/infos_self/info_1/no_fight");
        _go_info2_has_fight = GetGameObject("Operate/infos_self/info_2/has_fight");
        _go_info2_no_fight = GetGameObject("Operate/infos_self/info_2/no_fight");
        _go_self_info = GetGameObject("Operate/infos_self");
        _go_enemy_info = GetGameObject("Operate/infos_enemy");
        _go_enemy_suc_defend = GetGameObject("Operate/infos_enemy/suc_defend");
        _go_enemy_history = GetGameObject("Operate/infos_enemy/history");

        // Every star group in this panel uses TYPE_1; the rooms in the middle strip use TYPE_2.
        _info1_has_fight_stars = new GuildSiegeStarGroup(GetGameObject("Operate/infos_self/info_1/has_fight/stars"));
        _info1_has_fight_stars.type = StarGroupType.TYPE_1;

        _info2_has_fight_stars = new GuildSiegeStarGroup(GetGameObject("Operate/infos_self/info_2/has_fight/stars"));
        _info2_has_fight_stars.type = StarGroupType.TYPE_1;

        _fightDetailInfo = new GuildSiegePersonFightDetailInfo(GetGameObject("detail_info"));
        _fightDetailInfo.isActive = false;

        _stars = new GuildSiegeStarGroup(GetGameObject("Operate/infos_enemy/history/stars"));
        _stars.type = StarGroupType.TYPE_1;
    }

    /// <summary>
    /// Opens the detail popup for the occupier of the territory at the window's current index on
    /// the current page.
    /// </summary>
    private void OnClickIntroduce()
    {
        GuildSiegeData data = _mainWnd.GetCurPageSiegeData();
        GuildTerritoryData curTerrData = data.GetTerritoryDataByIndex(_mainWnd.curSelectIndex);
        _fightDetailInfo.isActive = true;
        _fightDetailInfo.UpdateView(curTerrData.occupier_id);
    }

    /// <summary>
    /// Steps the selection back by one; at index 0 it shows a tip and leaves the index unchanged,
    /// so the index never goes below 0.
    /// </summary>
    private void OnClickLeft()
    {
        var curIndex = _mainWnd.curSelectIndex;
        curIndex--;
        if(curIndex < 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001103));
            return;
        }

        _mainWnd.curSelectIndex = curIndex;
    }

    /// <summary>
    /// Steps the selection forward; the upper bound is the current page data's TotalTerritoryCount,
    /// so the last valid index is that count minus 1.
    /// </summary>
    private void OnClickRight()
    {
        var curIndex = _mainWnd.curSelectIndex;
        curIndex++;
        if(curIndex >= _mainWnd.GetCurPageSiegeData().TotalTerritoryCount)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001104));
            return;
        }

        _mainWnd.curSelectIndex = curIndex;
    }

    /// <summary>
    /// The three challenge handlers differ only in the second argument (1, 2 or 3), sent with the
    /// territory id and the current page guild's name.
    /// </summary>
    private void OnClickChallengeI()
    {
        GuildSiegeData data = _mainWnd.GetCurPageSiegeData();
        GuildTerritoryData territoryData = data.GetTerritoryDataByIndex(_mainWnd.curSelectIndex);
        ModelManager.Get<GuildSiegeModel>().MsgRequestAttackGuildTerritory(territoryData.territory_id, 1,data.SiegeData.guild_name);
    }

    private void OnClickChallengeII()
    {
        GuildSiegeData data = _mainWnd.GetCurPageSiegeData();
        GuildTerritoryData territoryData = data.GetTerritoryDataByIndex(_mainWnd.curSelectIndex);
        ModelManager.Get<GuildSiegeModel>().MsgRequestAttackGuildTerritory(territoryData.territory_id, 2, data.SiegeData.guild_name);
    }

    private void OnClickChallengeIII()
    {
        GuildSiegeData data = _mainWnd.GetCurPageSiegeData();
        GuildTerritoryData territoryData = data.GetTerritoryDataByIndex(_mainWnd.curSelectIndex);
        ModelManager.Get<GuildSiegeModel>().MsgRequestAttackGuildTerritory(territoryData.territory_id, 3, data.SiegeData.guild_name);
    }

    /// <summary>
    /// Redraws the panel for the given territory index on the current page; an index with no
    /// territory data returns before any label changes.
    /// </summary>
    public void UpdateView(int index)
    {
        _fightDetailInfo.isActive = false;
        GuildSiegeModel model = ModelManager.Get<GuildSiegeModel>();
        GuildSiegeData data = _mainWnd.GetCurPageSiegeData();
        bool isSelfGuild = data.IsSelfGuild;
        GuildTerritoryData territoryData = data.GetTerritoryDataByIndex(index);
        if (territoryData == null)
        {
            return;
        }
        // Member data is looked up by the territory's occupier id in the current page guild's data
        // and may be null.
        GuildMemberSiegeWarData memberData = data.GetGuildMemberSiegeData(territoryData.occupier_id);

        _txt_name.text = territoryData.occupier_name;
        // Self-guild territories show up to two attack records on the occupier; null member data
        // or an empty list marks both slots as not fought, one record fills slot 1, two records
        // fill both slots.
        if (isSelfGuild)
        {
            _go_self_info.SetActive(true);
            _go_enemy_info.SetActive(false);
            if (memberData == null || memberData.attack_records.Count == 0)
            {
                _go_info1_no_fight.SetActive(true);
                _go_info1_has_fight.SetActive(false);
                _go_info2_no_fight.SetActive(true);
                _go_info2_has_fight.SetActive(false);
            }
            else if(memberData.attack_records.Count == 1)
            {
                _go_info1_no_fight.SetActive(false);
                _go_info1_has_fight.SetActive(true);
                _go_info2_no_fight.SetActive(true);
                _go_info2_has_fight.SetActive(false);

                _txt_self_info1_atk_name.text = memberData.attack_records[0].player_name;
                _info1_has_fight_stars.SetStar(memberData.attack_records[0].star, memberData.attack_records[0].result);
            }
            else if(memberData.attack_records.Count == 2)
            {
                _go_info1_no_fight.SetActive(false);
                _go_info1_has_fight.SetActive(true);
                _go_info2_no_fight.SetActive(false);
                _go_info2_has_fight.SetActive(true);
                _txt_self_info1_atk_name.text = memberData.attack_records[0].player_name;
                _info1_has_fight_stars.SetStar(memberData.attack_records[0].star, memberData.attack_records[0].result);

                _txt_self_info2_atk_name.text = memberData.attack_records[1].player_name;
                _info2_has_fight_stars.SetStar(memberData.attack_records[1].star, memberData.attack_records[1].result);
            }
        }
        else
        {
            _go_self_info.SetActive(false);
            _go_enemy_info.SetActive(true);
            // For an enemy territory, fetches up to 2 records of attacks on the occupier (first
            // argument true) to decide between the defended view and the history view.
            List<HistoryAttackRecordData> recordsList = model.GetPlayerBeAttackRecordsByPlayerId(true,territoryData.occupier_id, 2);
            bool isSucDefend = CheckIsSucDefend(recordsList);
            if (isSucDefend)
            {
                _go_enemy_suc_defend.SetActive(true);
                _go_enemy_history.SetActive(false);
                _txt_enemy_suc_defend_times.text = string.Format(LanguageManager.GetWord(1001105), territoryData.defense_times);
            }
            else
            {
                _go_enemy_suc_defend.SetActive(false);
                _go_enemy_history.SetActive(true);
                // Reached only when CheckIsSucDefend returned false, which requires at least one
                // record, so index 0 exists; the first record is shown whichever record had result
                // 1.
                _txt_attack_history_name.text = recordsList[0].attackerName;
                _stars.SetStar(recordsList[0].attackRecord.star, recordsList[0].attackRecord.result);
            }
        }
    }

    /// <summary>
    /// Counts as a successful defence when the list is empty or no record has result 1; any record
    /// with result 1 makes it false.
    /// </summary>
    private bool CheckIsSucDefend(List<HistoryAttackRecordData> list)
    {
        if (list.Count == 0)
        {
            return true;
        }
        else
        {
            for(int i =0,imax = list.Count;i < imax;i++)
            {
                if(list[i].attackRecord.result == 1)
                {
                    return false;
                }
            }
        }
        return true;
    }
}

/// <summary>
/// Middle strip of territory rooms: one GuildSiegePersonRoom per child of the Rooms node, filled
/// from the current sub-page's slice of the current page's territory list.
/// </summary>
public class GuildSiegeMidView : BaseSubView
{
    private static int rooms_num_per_page = 8;  //X轴每页8个房间
    private static int bg_width = 1183;
    private GuildSiegePersonRoom[] _rooms;

    private WndGuildSiege _mainWnd;
    private Transform _root_stars;
    private Transform _root_names;
    private Transform _root_scores;
    private RectTransform _rt_content;

    

    private GameObject effect;

    public GuildSiegeMidView(GameObject go, WndGuildSiege mainWnd) : base(go)
    {
        _mainWnd = mainWnd;
    }

    protected override void InitView()
    {
        _root_stars = GetGameObject("Scroll/Content/Stars").transform;
        _root_names = GetGameObject("Scroll/Content/Names").transform;
        _root_scores = GetGameObject("Scroll/Content/Scores").transform;
        _rt_content = GetGameObject("Scroll/Content").transform as RectTransform;
        Transform rooms = GetGameObject("Scroll/Content/Rooms").transform;

        // Room children must be named btn_room1 to btn_roomN in order, because they are found by
        // name using the loop index plus one.
        _rooms = new GuildSiegePersonRoom[rooms.childCount];
        GameObject temp = null;
        for (int i = 0, max = rooms.childCount; i < max; i++)
        {
            temp = GetGameObject("Scroll/Content/Rooms/btn_room" + (i + 1));
            _rooms[i] = new GuildSiegePersonRoom(temp, OnClickRoom);
        }
    }

    /// <summary>
    /// Updates the window's selected index first, then passes the room's anchored position to
    /// SelectRoom.
    /// </summary>
    public void OnClickRoom(GuildSiegePersonRoom room)
    {
        _mainWnd.curSelectIndex = room.index;

        _mainWnd.SelectRoom(true, room.pos);
    }

    /// <summary>
    /// Maps room i to territory index start + i, where start = CurSubPage * NumOfPerPage and the
    /// inclusive end is (CurSubPage+1) * NumOfPerPage; both are clamped to the list's last index.
    /// </summary>
    public void UpdateView()
    {
        GuildSiegeModel model = ModelManager.Get<GuildSiegeModel>();

        List<GuildTerritoryData> datas = _mainWnd.GetCurPageSiegeData().SiegeData.territorys;
        int start = _mainWnd.CurSubPage * GuildSiegeModel.NumOfPerPage;
        int end = (_mainWnd.CurSubPage + 1) * GuildSiegeModel.NumOfPerPage;
        // Example with NumOfPerPage 8, 20 territories and sub-page 2: start 16, end 24 clamped to
        // 19, so rooms 0 to 3 show territories 16 to 19 and the rest are hidden.
        start = Mathf.Clamp(start, 0, datas.Count - 1);
        end = Mathf.Clamp(end, 0, datas.Count - 1);
        for (int i = 0, max = _rooms.Length; i < max; i++)
        {
            var dataIndex = i + start;
            // With an empty list the Count check hides every room, whatever the clamped bounds
            // came out as.
            if (datas.Count > 0 && end >= dataIndex)
            {
                _rooms[i].SetData(dataIndex, datas[dataIndex]);
                _rooms[i].Active = true;
            }else
            {
                _rooms[i].Active = false;
            }
        }
    }

    /// <summary>
    /// Room Dispose only hides the loaded effect objects; it does not destroy them.
    /// </summary>
    public override void OnDispose()
    {
        for(int i =0,max = _rooms.Length;i < max;i++)
        {
            _rooms[i].Dispose();
        }
    }

}

/// <summary>
/// Popup listing the recorded attacks on one player, one line per attack, with the text box resized
/// to fit.
/// </summary>
public class GuildSiegePersonFightDetailInfo : BaseSubView
{
    private Text _txt_content;


    /// <summary>
    /// Result labels indexed by attackRecord.result, so each result passed to FormatAttackRecordStr
    /// must be 0 or 1; the words are fetched once, when the object is constructed.
    /// </summary>
    private string[] words = new string[]
    {
        LanguageManager.GetWord(1001106),
        LanguageManager.GetWord(1001107)
    };
    public GuildSiegePersonFightDetailInfo(GameObject go) : base(go)
    {
    }

    protected override void InitView()
    {
        _txt_content = GetComponent<Text>("content/txt_content");
        GetComponent<Button>("btn_close").onClick.AddListener(OnClickClose);
    }

    /// <summary>
    /// Closing only hides the popup; its text stays until the next UpdateView.
    /// </summary>
    private void OnClickClose()
    {
        isActive = false;
    }

    public void UpdateView(uint playerId)
    {
        // Same record query as the bottom view's enemy branch, but with false as the first
        // argument and 1 as the limit.
        List<HistoryAttackRecordData> recordList = ModelManager.Get<GuildSiegeModel>().GetPlayerBeAttackRecordsByPlayerId(false,playerId, 1);
        _txt_content.text = FormatAttackRecordStr(recordList);

        // Sizing the rect to the text's preferred size makes the box grow and shrink with the
        // number of lines.
        var size = new Vector2(_txt_content.preferredWidth, _txt_content.preferredHeight);

        _txt_content.rectTransform.sizeDelta = size;
    }

    /// <summary>
    /// Joins one formatted line per record with newlines between them and none at the end; an empty
    /// list returns a single fixed message instead.
    /// </summary>
    private string FormatAttackRecordStr(List<HistoryAttackRecordData> recordList)
    {
        if(recordList.Count == 0)
        {
            return LanguageManager.GetWord(1001108);
        }
        string result = "";
        string subStr = "";
        for(int i =0,max = recordList.Count;i < max;i++)
        {
            subStr = string.Format(LanguageManager.GetWord(1001109), recordList[i].attackerName, recordList[i].attackRecord.star, words[recordList[i].attackRecord.result]);
            result += subStr;
            if (i < recordList.Count  - 1)
            {
                result += "\n";
            }
        }

        return result;
    }
}

/// <summary>
/// One clickable territory room in the middle strip: shows the occupier's name, level and cup
/// count, a fighting marker, a star row and a room sprite chosen by stars lost, plus a mid or high
/// fire effect loaded on demand.
/// </summary>
public class GuildSiegePersonRoom
{
    /// <summary>
    /// Last data passed to SetData, along with its index in the full territory list.
    /// </summary>
    public GuildTerritoryData territoryData;
    public int index;
    private GameObject _cacheGo;
    private RectTransform _rt;
    private GuildSiegeStarGroup _stars;
    private Image _img_room;
    private Image _img_state;
    private Text _txt_name_lv;
    private Text _txt_score;
  
    private int _destoryedLevel;
    private System.Action<GuildSiegePersonRoom> _clickCallBack;
    /// <summary>
    /// Starts true, so the first Active = false really deactivates the object and an initial Active
    /// = true does nothing.
    /// </summary>
    private bool _active = true;
    private int timerId = -1;

    /// <summary>
    /// Anchored position of the room, passed to the window's SelectRoom on click.
    /// </summary>
    public Vector2 pos
    {
        get
        {
            return _rt.anchoredPosition;
        }
    }

    public bool Active
    {
        get
        {
            return _active;
        }
        set
        {
            // Skips SetActive when the value does not change.
            if (_active == value)
            {
                return;
            }
            else
            {
                _active = value;
                _cacheGo.SetActive(value);
            }
        }
    }

    public GuildSiegePersonRoom(GameObject go, System.Action<GuildSiegePersonRoom> onClick)
    {
        _cacheGo = go;
        // Hooks the room's own Button, so the GameObject passed in must carry Button,
        // RectTransform and Image components and children named stars, name, score and state.
        _cacheGo.GetComponent<Button>().onClick.AddListener(OnClick);
        _cacheGo.AddMissingComponent<UIButton>();
        _rt = _cacheGo.GetComponent<RectTransform>();

        Transform temp = _cacheGo.transform;
        _stars = new GuildSiegeStarGroup(temp.FindChild("stars").gameObject);
        _stars.type = StarGroupType.TYPE_2;


        _img_room = _cacheGo.GetComponent<Image>();
        _txt_name_lv = temp.FindChild("name").GetComponent<Text>();
        _txt_score = temp.FindChild("score").GetComponent<Text>();
        _img_state = temp.FindChild("state").GetComponent<Image>();

        _clickCallBack = onClick;
    }

    /// <summary>
    /// Unregisters timerId when it is not -1, then starts a one-second linear ping-pong tween
    /// between the current local position and a point 8 units lower.
    /// </summary>
    private void randomDelay(int id)
    {
        if (timerId != -1)
        {
            TimerManager.UnRegist(timerId);
        }
        var temp = _cacheGo.transform.localPosition;
        var tp = TweenPosition.Begin(_cacheGo, 1f, temp - Vector3.up * 8f, null);
        tp.method = Tweener.Method.Linear;
        tp.style = Tweener.Style.PingPong;
    }

    /// <summary>
    /// Stores the index and data first; when no career config exists for model_uid it logs an error
    /// and returns, so the labels, marker and stars keep their previous values while index and
    /// territoryData already point at the new territory.
    /// </summary>
    public void SetData(int _index,GuildTerritoryData _data)
    {
        territoryData = _data;
        index = _index;
        ConfigCareerconfig cfgCareerConfig = ConfigManager.GetConfig<ConfigCareerconfig>(territoryData.model_uid);
        if (cfgCareerConfig == null)
        {
            Log.LogError("帮派攻城战玩家数据有问题");
            return;
        }
        // Index is shown one-based; e.g. index 0 appears as 1 in the name label.
        _txt_name_lv.text = string.Format(LanguageManager.GetWord(1001110), index + 1, territoryData.occupier_name, territoryData.occupier_player_level,cfgCareerConfig.Title);
        _txt_score.text = territoryData.arena_cup_num.ToString();
        // Width follows the score text plus 2 pixels, and the height is fixed at 30.
        var size = new Vector2(_txt_score.preferredWidth + 2, 30);
        _txt_score.rectTransform.sizeDelta = size;
        // Only a fighting_state of exactly 1 shows the state image; any other value hides it.
        if (territoryData.fighting_state == 1)
        {
            _img_state.gameObject.SetActive(true);
        }
        else
        {
            _img_state.gameObject.SetActive(false);
        }
        // Assigning through the property also refreshes the stars, sprite and effects.
        DestoryedLevel = territoryData.fighted_star_num;
    }

    /// <summary>
    /// Stars lost by the territory, accepted only in 0..3; out-of-range values are ignored and keep
    /// the previous level and visuals, while an in-range value refreshes everything even when it is
    /// unchanged.
    /// </summary>
    private int DestoryedLevel
    {
        get { return _destoryedLevel; }
        set
        {
            if (value > 3 || value <0)
            {
                return;
            }
            else
            {
                _destoryedLevel = value;
                _stars.SetStar(_destoryedLevel,0);
                UpdateRoom();
                SetDestoryEffect();
            }
        }
    }

    /// <summary>
    /// Sprite by level: 0 uses cheng-1, 1 or 2 uses cheng-2, 3 uses cheng-3.
    /// </summary>
    private void UpdateRoom()
    {
        if (DestoryedLevel <= 0)
        {
            UGUITools.SetImageSprite(_img_room, "ui/guildsiege", "cheng-1");
            return;

        }
        if (DestoryedLevel > 0 && DestoryedLevel <= 2)
        {
            UGUITools.SetImageSprite(_img_room, "ui/guildsiege", "cheng-2");
            return;

        }
        else
        {
            UGUITools.SetImageSprite(_img_room, "ui/guildsiege", "cheng-3");
            return;

        }
    }

    /// <summary>
    /// Desired visibility of each effect, kept separate from the loaded objects so a load finishing
    /// later can apply the latest wish.
    /// </summary>
    private bool isShowMid = false;
    private bool isShowHigh = false;
    /// <summary>
    /// Same thresholds as UpdateRoom: level 0 shows no fire, 1 or 2 only the mid effect, 3 only the
    /// high effect.
    /// </summary>
    private void SetDestoryEffect()
    {
        if (DestoryedLevel <= 0)
        {
            SetMidEffectShow(false);
            SetHighEffectShow(false);
            return;
        }
        if (DestoryedLevel > 0 && DestoryedLevel <= 2)
        {
            SetMidEffectShow(true);
            SetHighEffectShow(false);
            return;
        }
        else
        {
            SetMidEffectShow(false);
            SetHighEffectShow(true);
            return;
        }

    }

    private bool isLoadingMid = false;
    /// <summary>
    /// With the effect loaded it toggles it directly; otherwise it starts a single load only when
    /// showing is requested, so a hide before any load never loads anything.
    /// </summary>
    private void SetMidEffectShow(bool show)
    {
        isShowMid = show;
        if (_effect_mid != null)
        {
            if (_effect_mid.activeSelf != isShowMid)
            {
                _effect_mid.SetActive(isShowMid);
            }

        }
        else
        {
            if (isShowMid && !isLoadingMid)
            {
                // Set before the load call so repeated requests while loading do not start a
                // second load; it is not reset, since after loading _effect_mid is non-null and
                // this branch is skipped.
                isLoadingMid = true;
                WndGuildSiege wnd = ViewManager.Get<WndGuildSiege>();
                // The callback parents the effect to this room, centres it, and applies isShowMid
                // as it stands when loading finishes, so a hide requested during loading still
                // takes effect.
                wnd.AddEffect("sfx/prefabs/ui_gongcheng_xiaohuo", string.Empty, Vector2.zero,(GameObject go)=> {
                    _effect_mid = go;
                    RectTransform rt = _effect_mid.GetComponent<RectTransform>();
                    rt.SetParent(_rt);
                    UIUtil.SetXY(rt, 0, 0);
                    if (_effect_mid.activeSelf != isShowMid)
                    {
                        _effect_mid.SetActive(isShowMid);
                    }
                });
            }
        }
    }

    private GameObject _effect_mid = null;

    private bool isLoadingHigh = false;
    private GameObject _effect_high = null;
    /// <summary>
    /// Same lazy-load pattern as SetMidEffectShow, for the high-level fire effect.
    /// </summary>
    private void SetHighEffectShow(bool show)
    {
        isShowHigh = show;
        if (_effect_high != null)
        {
            if (_effect_high.activeSelf != isShowHigh)
            {
                _effect_high.SetActive(isShowHigh);
            }

        }
        else
        {
            if (isShowHigh && !isLoadingHigh)
            {
                isLoadingHigh = true;
                WndGuildSiege wnd = ViewManager.Get<WndGuildSiege>();
                wnd.AddEffect("sfx/prefabs/ui_gongcheng_dahuo", string.Empty, Vector2.zero, (GameObject go) =>
                {
                    _effect_high = go;
                    RectTransform rt = _effect_high.GetComponent<RectTransform>();
                    rt.SetParent(_rt);
                    UIUtil.SetXY(rt, 0, 0);
                    if (_effect_high.activeSelf != isShowHigh)
                    {
                        _effect_high.SetActive(isShowHigh);
                    }
                });
            }
        }
    }

    /// <summary>
    /// Deactivates whichever effects have loaded; effects still loading are not affected here.
    /// </summary>
    public void Dispose()
    {
        if (_effect_mid != null)
        {
            if (_effect_mid.activeSelf)
            {
                _effect_mid.SetActive(false);
            }
        }

        if(_effect_high != null)
        {
            if (_effect_high.activeSelf)
            {
                _effect_high.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Forwards the click with this room to the callback given at construction, if there is one.
    /// </summary>
    public void OnClick()
    {
        if (_clickCallBack != null)
        {
            _clickCallBack(this);
        }
    }
}
