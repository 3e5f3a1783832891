/*
 * Caches tower config grouped by chapter and tracks the player's tower progress from server
 * messages: the highest floor ever reached, today's floor, the raid state, the floors with
 * unclaimed boxes and the chapters derived from them. Init must run first, since it loads config
 * and registers the scene, player and network listeners. The model requests info when its own
 * player is created; the info response overwrites the state and raises OnReceiveNewTowerDemonInfo.
 * Box, raid and fight messages then adjust the reward list or the raid position, or open result
 * windows. Fight, box claim and raid requests only send messages; state changes when the matching
 * response arrives.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;

public class TowerDemonModel : ModelBase
{
    private int _historyMaxTowerNum = 0;
    private int _curDayTowerNum = 0;
    private int _raidState = 0;
    /// <summary>
    /// Replaced by the list from each info response, then changed in place by box push and removal
    /// messages.
    /// </summary>
    private List<int> _canReceiveRewardTowers = new List<int>();
    /// <summary>
    /// Set true on the first loaded scene and when a fight request is sent, set false on any later
    /// scene load outside the fight scene; passed to the failure window.
    /// </summary>
    public bool isSelfEnterTowerScene
    {
        get;
        private set;
    }
    private List<int> _canReceiveRewardChapters = new List<int>();
    /// <summary>
    /// Read from constant 51004 in InitCfgData and passed to the award list window; stays 0 when
    /// that constant is missing.
    /// </summary>
    private float _displayAwardListTime;
    public static int ChapterDemonTowerCount = 10;

    private List<ConfigTowerdemon> _allConfigTowerDemos = new List<ConfigTowerdemon>();
    private Dictionary<int, List<ConfigTowerdemon>> _chapter2TowerDemonsCfgDic = new Dictionary<int, List<ConfigTowerdemon>>();

    /// <summary>
    /// Overwritten in Init by constant 51006, with 200 as the fallback.
    /// </summary>
    private int _totalChapter = 200;

    private BagModel _bagModel;
    public int historyMaxTowerNum
    {
        get { return _historyMaxTowerNum; }
    }

    public ConfigTowerdemon curHistoryMaxTowerCfg
    {
        get;
        private set;
    }

    public int curDayTowerNum
    {
        get { return _curDayTowerNum; }
    }

    public ConfigTowerdemon curDayTowerCfg
    {
        get;
        private set;
    }

    /// <summary>
    /// 第一重妖塔
    /// </summary>
    public ConfigTowerdemon firstTowerCfg
    {
        get;
        private set;
    }

    public int raidState
    {
        get { return _raidState; }
    }

    /// <summary>
    /// 可领奖妖塔层数的列表
    /// </summary>
    public List<int> canReceiveRewardTowers
    {
        get { return _canReceiveRewardTowers; }
    }

    /// <summary>
    /// 有奖励的妖塔
    /// </summary>
    public List<int> canReceiveRewardChapters
    {
        get { return _canReceiveRewardChapters; }
    }

    /// <summary>
    /// 当前妖塔位置
    /// </summary>
    public int curRadioNum
    {
        // Reset to today's floor by each info response and moved to the raided floor by each raid
        // response, so during a raid it holds the last floor cleared.
        get;
        private set;
    }

    public List<ConfigTowerdemon> allConfigTowerDemos
    {
        get { return _allConfigTowerDemos; }
    }

    /// <summary>
    /// 章节对应的妖塔配置列表
    /// </summary>
    public Dictionary<int, List<ConfigTowerdemon>> chapter2TowerDemonsCfgDic
    {
        get { return _chapter2TowerDemonsCfgDic; }
    }

    public override void Init()
    {
        _bagModel = ModelManager.Get<BagModel>();
        _totalChapter = ConstManager.GetConstCfgIntValue(51006, 200);
        InitCfgData();
        RegEvent();
        RegNetEvent();
    }

    /// <summary>
    /// 初始化配置表数据
    /// </summary>
    private void InitCfgData()
    {
        _allConfigTowerDemos.Clear();
        _chapter2TowerDemonsCfgDic.Clear();
        // Entries that are not ConfigTowerdemon are skipped; the rest keep config order, both in
        // the flat list and in each chapter's list, which is created on the first entry of that
        // chapter.
        List<ConfigBase> configBaseList =  ConfigManager.GetConfigs<ConfigTowerdemon>();
        for (int i = 0; i < configBaseList.Count; i++) 
        {
            ConfigTowerdemon cfg = configBaseList[i] as ConfigTowerdemon;
            if (cfg != null)
            {
                _allConfigTowerDemos.Add(cfg);
                if (!_chapter2TowerDemonsCfgDic.ContainsKey(cfg.Chapter))
                {
                    _chapter2TowerDemonsCfgDic.Add(cfg.Chapter, new List<ConfigTowerdemon>());
                }
                _chapter2TowerDemonsCfgDic[cfg.Chapter].Add(cfg);
            }
        }
        firstTowerCfg = this._allConfigTowerDemos[1];
        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(51004);
        if (constCfg != null)
        {
            _displayAwardListTime = (float)constCfg.ConstValue;
        }
    }

    /// <summary>
    /// Fires on selfPlayerCreated and loads the tower state from the server.
    /// </summary>
    void OnSelfDataInit(object obj)
    {
        MsgTowerDemonIfoRequest();
    }

    private void RegEvent()
    {
        EventManager.Regist(EventEnum.onSceneLoaded, OnChangeScene);
        EventManager.Regist(EventEnum.firstLoadedScene, OnFirstEnterScene);
        EventManager.Regist(EventEnum.selfPlayerCreated,OnSelfDataInit);
    }

    private void RegNetEvent()
    {
        MsgRouter.instance.AddMsgListener<MsgTowerDemonInfoResponse>(MsgTowerDemonInfoReponse);
        MsgRouter.instance.AddMsgListener<MsgTowerDemonBoxPush>(MsgTowerDemonBoxPush);
        MsgRouter.instance.AddMsgListener<MsgTowerDemonRemoveBox>(MsgTowerDemonRemoveBox);
        MsgRouter.instance.AddMsgListener<MsgTowerDemonRaidResponse>(MsgTowerDemonRaidResponse);
        MsgRouter.instance.AddMsgListener<MsgTowerDemonFightResult>(MsgTowerDemonFightResult);
    }

    private void OnChangeScene(object obj)
    {
        if (!SceneControl.IsInDemonTowerFightScene)
        {
            isSelfEnterTowerScene = false;
        }
    }

    private void OnFirstEnterScene(object obj)
    {
        isSelfEnterTowerScene = true;
    }

    /// <summary>
    /// 妖塔界面请求
    /// </summary>
    public void MsgTowerDemonIfoRequest()
    {
        MsgTowerDemonInfoRequest kmsg = new MsgTowerDemonInfoRequest();    
        NetManager.SendMsg(kmsg);
    }

    void MsgTowerDemonInfoReponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgTowerDemonInfoResponse reponse = kmsg as MsgTowerDemonInfoResponse;
        int max_tower_num = reponse.max_tower_num;
        int day_tower_num = reponse.day_tower_num;
        int raid_state = reponse.raid_state;
        List<int> reward_towers = reponse.reward_towers;
        _historyMaxTowerNum = max_tower_num;
        _curDayTowerNum = day_tower_num;
        _raidState = raid_state;
        // The response's list object becomes the model's list, so later pushes and removals edit
        // it directly.
        _canReceiveRewardTowers = reward_towers;
        // A new info response resets the raid position to today's floor; WndClearFight counts raid
        // progress from there.
        curRadioNum = _curDayTowerNum;
        // Either config is null when no entry has that id; WndClearFight then falls back to
        // firstTowerCfg.
        curHistoryMaxTowerCfg = ConfigManager.GetConfig<ConfigTowerdemon>(_historyMaxTowerNum);
        curDayTowerCfg = ConfigManager.GetConfig<ConfigTowerdemon>(_curDayTowerNum);
        // The chapter list is rebuilt before the event, so listeners see both lists in step.
        UpdateCanReceiveRewardChapters();
        EventManager.Send(EventEnum.OnReceiveNewTowerDemonInfo, null);
    }

    /// <summary>
    /// 妖塔战斗
    /// </summary>
    public void MsgTowerDemonFight(int towerNum)
    {
        MsgTowerDemonFight kmsg = new MsgTowerDemonFight();
        kmsg.tower_num = towerNum;
        // Set before sending, so the failure window of this fight receives true.
        isSelfEnterTowerScene = true;
        NetManager.SendMsg(kmsg);
    }

    /// <summary>
    /// 有奖励的妖塔推送
    /// </summary>
    /// <param name="kmsg"></param>
    /// <param name="connector"></param>
    void MsgTowerDemonBoxPush(Msg kmsg, BaseConnector connector)
    {
        MsgTowerDemonBoxPush reponse = kmsg as MsgTowerDemonBoxPush;
        int checkPointId = reponse.tower_num;
        // Duplicates are ignored. The chapter list is not rebuilt here; it catches up on the next
        // info response or box removal.
        if (!canReceiveRewardTowers.Contains(checkPointId))
        {
            canReceiveRewardTowers.Add(checkPointId);
        }
    }

    /// <summary>
    /// 领取奖励
    /// </summary>
    public void MsgTowerDemonGetBox(int towerNum)
    {
        NetManager.SendMsg(new MsgTowerDemonGetBox()
        {
            tower_num = towerNum,
        });
    }

    /// <summary>
    /// 领取奖励成功后移除服务器领奖励列表
    /// </summary>
    void MsgTowerDemonRemoveBox(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgTowerDemonRemoveBox msg = kmsg as MsgTowerDemonRemoveBox;
        int removeTowerNum = msg.tower_num;
        int canReceiveRewardIndex = -1;
        // Only the first matching entry is removed; then chapters are rebuilt and
        // OnReceiveTowerDemonBox carries the floor. An unknown floor only logs an error.
        for (int i = 0;i < canReceiveRewardTowers.Count;i++)
        {
            if (canReceiveRewardTowers[i] == removeTowerNum)
            {
                canReceiveRewardIndex = i;
                break;
            }
        }
        if (canReceiveRewardIndex != -1)
        {
            canReceiveRewardTowers.RemoveAt(canReceiveRewardIndex);
            UpdateCanReceiveRewardChapters();
            EventManager.Send(EventEnum.OnReceiveTowerDemonBox, removeTowerNum);
        }
        else
        {
            Debug.LogError(LanguageManager.GetWord(1000564) + removeTowerNum);
        }
    }

    /// <summary>
    /// 妖塔扫荡
    /// </summary>
    public void MsgTowerDemonRaid(int towerNum)
    {
        NetManager.SendMsg(new MsgTowerDemonRaid()
        {
            tower_num = towerNum,
        });
    }

    void MsgTowerDemonRaidResponse(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgTowerDemonRaidResponse reponse = kmsg as MsgTowerDemonRaidResponse; 
        // The model updates curRadioNum before raising the event, so WndClearFight's handler
        // already sees the new floor when it schedules the next raid.
        curRadioNum = reponse.tower_num;
        EventManager.Send(EventEnum.OnReceiveRaidResponse, reponse);
    }

    /// <summary>
    /// 妖塔战斗结果(胜利或者失败)
    /// </summary>
    /// <param name="kmsg"></param>
    /// <param name="connector"></param>
    void MsgTowerDemonFightResult(ProtoBuf.Net.Msg kmsg, BaseConnector connector)
    {
        MsgTowerDemonFightResult msg = kmsg as MsgTowerDemonFightResult;
        int result = msg.result;
        // Result 0 is a win and 1 a loss; any other value, or a win on a floor without config,
        // shows nothing.
        if (result == 0)//战斗成功
        {
            ConfigTowerdemon towerDemonCfg = ConfigManager.GetConfig<ConfigTowerdemon>(msg.tower_num);
            if (towerDemonCfg != null)
            {
                // With box items, the award list comes first, and its click both claims the box
                // and opens the success window; the return keeps the success window from also
                // opening at once. Without box items, the success window opens directly.
                if (!string.IsNullOrEmpty(towerDemonCfg.BoxAwardListItem))
                {
                    WndGetAwardList wndGetAwardList = UIManager.Instance.GetWndIntance<WndGetAwardList>();
                    string title = LanguageManager.GetWord(1000565);
                    string desStr = LanguageManager.GetWord(237, towerDemonCfg.Chapter, towerDemonCfg.ChapterName);
                    List<List<string>> listStr = StringUtil.FormatStr22DList(towerDemonCfg.BoxAwardListItem);
                    // Adding to a null delegate yields just the lambda.
                    System.Action onClick = null;
                    onClick += ()=>
                    {
                        MsgTowerDemonGetBox(msg.tower_num);
                        UIManager.Instance.GetWndIntance<WndFightSuc>().Show(msg.tower_num, msg.items);
                    };

                    wndGetAwardList.Show(title,desStr,listStr,onClick,_displayAwardListTime);
                    return;
                }
                UIManager.Instance.GetWndIntance<WndFightSuc>().Show(msg.tower_num, msg.items);
            }
        }
        else if (result == 1)//战斗失败
        {
            UIManager.Instance.GetWndIntance<WndFightFailed>().Show(msg.tower_num, isSelfEnterTowerScene);
        }
    }

    /// <summary>
    /// Maps each floor with an unclaimed box to its chapter without duplicates, in first-seen
    /// order; a floor without config maps to chapter 0. Example: floors 3, 12, 15 in chapters 1, 2,
    /// 2 give chapters 1, 2.
    /// </summary>
    private void UpdateCanReceiveRewardChapters()
    {
        _canReceiveRewardChapters.Clear();
        for (int i = 0; i < _canReceiveRewardTowers.Count; i++)
        {
            int id = _canReceiveRewardTowers[i];
            int chapter = GetChapterByTowerId(id);
            if (!_canReceiveRewardChapters.Contains(chapter))
            {
                _canReceiveRewardChapters.Add(chapter);
            }
        }
    }

    /// <summary>
    /// 前一章节是否有未领取的奖励
    /// </summary>
    /// <param name="chapter"></param>
    /// <returns></returns>
    public bool ForwardChapterHasNotTakeAward(int chapter)
    {
        return false;
    }

    /// <summary>
    /// 后一章节是否有未领取的奖励
    /// </summary>
    /// <param name="chapter"></param>
    /// <returns></returns>
    public bool AfterforwarChapterHasNotTakeAward(int chapter)
    {
        return false;
    }

    public int GetChapterByTowerId(int id)
    {
        // Stays 0 when no config exists for the id.
        int chapter = 0;
        ConfigTowerdemon cfg = ConfigManager.GetConfig<ConfigTowerdemon>(id);
        if (cfg != null)
        {
            chapter = cfg.Chapter;
        }
        return chapter;
    }

    /// <summary>
    /// 当前章节是否已全部通过
    /// </summary>
    /// <param name="chapter"></param>
    /// <returns></returns>
    public bool CurChapterIsAllFinish(int chapter)
    {
        bool allFinished = true;
        if (this.chapter2TowerDemonsCfgDic.ContainsKey(chapter)) 
        {
            List<ConfigTowerdemon> configChapter = this.chapter2TowerDemonsCfgDic[chapter];
            for (int i = 0; i < configChapter.Count; i++)
            {
                ConfigTowerdemon cfg = configChapter[i];
                // A chapter counts as finished when no floor id exceeds today's floor.
                // Example: today 20 means chapter 2, floors 11 to 20, is finished. A chapter
                // without config is reported as finished.
                if (cfg.ID > curDayTowerNum)
                {
                    allFinished = false;
                }
            }
        }
   
        return allFinished;
    }
    /// <summary>
    ///当前打到的妖塔所消耗体力
    ///  curDayTowerNum 当前打到第几层妖塔
    /// </summary>
    /// <returns></returns>
    public int CurTowerEfficiency()
    {
        // Uses today's floor; when that floor has no config, the value comes from constant 51007,
        // defaulting to 0.
        int curTowerId = 0;
        curTowerId = this.curDayTowerNum;
        ConfigTowerdemon cfg = ConfigManager.GetConfig<ConfigTowerdemon>(curTowerId);
        if (cfg != null)
        {
            return cfg.efficiency;
        }
        int erfficiency = ConstManager.GetConstCfgIntValue(51007, 0);
        return erfficiency;
    }
    

    /// <summary>
    /// Resets the server state and rebuilds the config caches; isSelfEnterTowerScene and
    /// curRadioNum keep their values until the next scene load or info response.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        _historyMaxTowerNum = 0;
        _curDayTowerNum = 0;
        _raidState = 0;
        _canReceiveRewardTowers.Clear();
        _canReceiveRewardChapters.Clear();
        _allConfigTowerDemos.Clear();
        _chapter2TowerDemonsCfgDic.Clear();
        InitCfgData();
    }
}
