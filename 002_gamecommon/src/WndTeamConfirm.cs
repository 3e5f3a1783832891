/*
 * Builds a team confirmation panel with three clones of a player item template laid out in a row
 * centred on the template's position. The confirm button and each item's data setup write a
 * message with Debug.LogError. Closing hides the window, and Dispose destroys the clones.
 * CommonDataEnum holds uint keys for common player data, one per counter, state or id named in its
 * comments.
 */
using game_common.net_msg;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndTeamConfirm : WndBase
{
    private CopyModel _copyModel;
    private Button _btnClose;
    private Button _btnConfirm;
    private Text _txtConfirm;
    private Text _txtConfirmed;
    private GameObject _itemLayout;
    private GameObject _itemTemplate;

    private List<TeamPlayerItem> _listPlayers;
    /// <summary>
    /// With SetPos using index - 1, three items land at offsets -150, 0 and +150 from the template.
    /// </summary>
    private int playerCount = 3;

    public override void Init()
    {
        base.Init();

        wndType = WndType.NeedBg;
        _copyModel = ModelManager.Get<CopyModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _btnClose = Util.GetComponent<Button>(_go, "btnClose");
        _btnClose.onClick.AddListener(ClothPanel);

        _btnConfirm = Util.GetComponent<Button>(_go, "btnConfirm");
        _btnConfirm.onClick.AddListener(RequestConfirm);

        _itemLayout = UGUITools.Find(_go, "players");
        _itemTemplate = UGUITools.Find(_go, "players/item");

        InitPlayers();
    }

    private void InitPlayers()
    {
        _listPlayers = new List<TeamPlayerItem>();

        // Read once from the template; converting to Vector2 drops the z coordinate.
        Vector2 vec = _itemTemplate.transform.localPosition;
        for (int i = 0; i < playerCount; i++)
        {
            // Each item clones the template; the template itself is not changed here.
            TeamPlayerItem item = new TeamPlayerItem(_itemTemplate);
            item.SetData();
            item.SetPos(vec, i);
            _listPlayers.Add(item);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    private void UpdateConfirmStatus()
    {
        Debug.LogError("UpdateConfirmStatus");
    }
    private void RequestConfirm()
    {
        // Logs, then calls UpdateConfirmStatus, which logs as well.
        Debug.LogError("RequestConfirm");
        UpdateConfirmStatus();
    }

    private void ClothPanel()
    {
        IsVisible = false;
    }

    public override void Dispose()
    {
        // Destroys the cloned items before the base dispose. This relies on InitUI having created
        // _listPlayers.
        for (int i = 0; i < _listPlayers.Count; i++)
        {
            _listPlayers[i].Dispose();
        }
        base.Dispose();
    }

    /// <summary>
    /// Owns one cloned item object, places it in the row and destroys it on Dispose.
    /// </summary>
    private class TeamPlayerItem
    {
        private GameObject _go;
        private Transform _trans;
        private int itemGap = 150;

        public TeamPlayerItem(GameObject go)
        {
            _go = GameObject.Instantiate(go);
            _trans = _go.transform;
            _go.SetActive(true);
            // Parenting to the template's parent puts the clone in the same layout. SetParent
            // keeps world transform by default, so the scale is reset to one afterwards.
            _trans.SetParent(go.transform.parent);
            _trans.localScale = Vector3.one;
        }

        public void SetPos(Vector2 vec, int index)
        {
            // Centres the row on the template. Example: template at x 0, index 0 goes to -150,
            // index 2 to +150.
            int curX = index - 1;
            _trans.localPosition = new Vector2(vec.x + curX * itemGap, vec.y);
        }

        public void SetData()
        {
            Debug.LogError("TeamPlayerItem SetData");
        }

        public void Dispose()
        {
            GameObject.Destroy(_go);
        }

    }

}

/// <summary>
/// Static uint keys for common player data. The values follow the ids rather than declaration order
/// (16 is declared after 17), and some numbers between them are not given a key here.
/// </summary>
public class CommonDataEnum
{
    public static uint OnShipTimesUpdate = 1;//穿梭令
    public static uint OnTrialTimesUpdate = 2;//试炼令
    public static uint OnTaskHelpCountUpdate = 3;//帮助
    public static uint OnShipHelpOtherTimes = 4;//穿梭令
    public static uint OnTreasureMapMapId = 5;//藏宝图
    public static uint OnTreasureMapId = 6;//藏宝图Id
    public static uint OnSuperTreasureMapId = 7;//超级藏宝图
    public static uint OnInstructorState = 8;//导师状态
    public static uint OnGuildWeeklyActivity = 9;//帮会周常活动
    public static uint OnKillDemonCount = 10;//杀死魔物数量
    public static uint OnActivity_common_data_11 = 11;//活动公共数据genneral_sys.csv表的activity_common_data字段
    public static uint OnGiveUpDailyTaskFlag = 12;//是否放弃过每日任务标志,每5个小时更新
    public static uint OnGuildBattleSelfPlayerActionPoint = 13;//自己所在帮派本次争霸战的积分
    public static uint OnTianGangChallengeTimes = 14;//天罡挑战剩余次数
    public static uint OnShengXiaoChallengeTimes = 15;//生肖挑战剩余次数
    public static uint OnNewYearBossChallengeTimes = 17;//新年神兽挑战次数
    public static uint OnNewYearFireChallengeTimes = 19;//新年炸年兽挑战次数
    public static uint OnNewYearRedPackageTimes = 16;//新年红包的使用次数，每日0点重置，活动期使用24个红包扫荡
    public static uint OnValentDayTime = 18; //情人节活动，蓝色玫瑰的赠送次数（活动期间每日0点重置）
    public static uint OnLanternQuestionTime = 20; //元宵灯谜，用作免答题赠送的次数计算
    public static uint OnHasMarriageSeekingMatched = 21; //姻缘榜，是否征婚过（0：没征过，1：征过了）
    public static uint DailyWomenActivityChallengeTime = 22;//每日限时活动，妇女节的挑战次数
    public static uint DailyChessGameTime = 23;//每日限时活动，妇女节的下棋游戏次数
    public static uint Daily24GameTime = 24;//每日限时活动，妇女节的24点游戏次数
    public static uint BuyTreasureMapState = 25; //购买藏宝图传说地图的状态，掉落概率减半
    public static uint OnHomelandFeedPetRemainTimes = 26;//家园今日喂食
    public static uint OnHomelandTrianPetRemainTimes = 27;//家园今日训练
    public static uint OnHomelandMasterId = 28;//家园主人Id
    public static uint OnHomelandCookRemainTimes = 29;//家园厨房容电器剩余次数
    public static uint OnHomelandRestRemainTimes = 30;//家园乡间驿站剩余次数
    public static uint SingJoinCompetition = 31;//是否参加歌唱比赛
    public static uint SingRemainVoteNum = 32;//剩余投票次数
    public static uint DailyActivity_41_comm_33 = 33;//41转职对话选择的转职方案，0性别0职业，1性别1职业，2性别2职业
    public static uint DailyActivity_42_comm_34 = 34;//42本体测试对话选择性别，0男，1女
	public static uint BeautyJoinCompetition = 35;//是否参加美女比赛
	public static uint BeautyRemainVoteNum = 36; //美女比赛剩余票数
	public static uint GardenerPointGotToday = 37; //园艺师积分获得数量ref:PlayerData41
	public static uint GuildChuangong = 41;//帮会创功
	public static uint GuildDailyTask = 42;//帮会每日任务
	public static uint GuildBonfire = 43;//帮会篝火
	public static uint MasterBudo = 44;//师傅副本
	public static uint SingleChallenge = 45; //练功场
	public static uint UseTreasure = 46;//秘宝
	public static uint AsyncPvp = 48; //巅峰对决
    public static uint ReliveNum = 49;//复活剩余次数
    public static uint ReliveTime = 50;//复活结束的时间

    public static uint InceptionScore = 51;//传承之路的当前积分
    public static uint InceptionTime = 52;//传承之路完成时间
    public static uint InceptionFloor = 53; //进度层数
    public static uint InceptionTFloor = 54; //超越层数
    public static uint DoubleRestCount = 55; //双休日的倍数

    public static uint AsgradFloor = 56;//记录阿斯加德当前层数
    public static uint AsgardCnt = 57;//记录剩余层数

    public static uint DesertNum = 59;//记录沙漠紫牙刀次数

    public static uint ChaoticAreaCount = 60;//记录混沌界次数

    public static uint LostSkyRuinNum = 61;//记录飘零失落的遗迹的次数
    public static uint ExpDungeonItemAddTimes = 62;//记录经验本坐骑加成债劵的倍数（经验装备加成暂时不用）
    public static uint NewAnserCnt = 63;   // 处理新手答题的次数(因为那边只做了判断奖励是否该领,但是没判断是否在活动时间内)
    public static uint AsgardGroupNum = 64;// 阿斯加德区服排名

    public static uint OpenserviceActivityType = 65;// 开服活动项的类型
    // Bit flags of the claimed vigor reward boxes; no file gives its id, so it takes the next free one.
    public static uint Vigor_box_flag = 66;


    /// <summary>
    /// These keys use a separate range starting at 1000.
    /// </summary>
    public static uint TwShareCnt = 1000;//台湾分享次数
    public static uint TwBindAccountState = 1001;//台湾绑定facebook账户状态 0未绑定 1已绑定


}
