/*
 * Finds the seal demon config row for a monster on the current map and sends the requests to enter
 * its dungeon. GetSealdemon picks the first config row whose MapId is the current scene and whose
 * DemonIndex holds the monster. GetNpcId and GetDungeId then read the first and second values of
 * the matching triple. The three request methods only send when TeamModel.CanSelfDo is true, and
 * otherwise show a tip. GetCurSealDemo filters the configs by the player's level and Type 0.
 */
using System.Collections.Generic;
using game_common;
using game_common.net_msg;

/// <summary>
/// 封妖相关的逻辑类
/// </summary>
public class SealDemonModel : ModelBase
{
    // The ShowType column of the seal demon config. No use gives the value; 0 is left for rows
    // shown nowhere.
    public enum SealDemonShowType
    {
        ShowAtDaily = 1,
    }

	/// <summary>
	/// Filled with every ConfigSealdemon row on the first GetSealdemon call and reused after that;
	/// GetCurSealDemo reads the configs fresh instead.
	/// </summary>
	private List<ConfigBase> sealList;
	public override void Init(){
		base.Init();
	}
	/// <summary>
	/// 发送进入封妖请求
	/// </summary>
	public void ReqEnterSealDemon(int monsterId, uint uid)
	{
		// The same team gate guards all three requests: when it fails nothing is sent and word
		// 1000027 is shown as a tip.
		if (ModelManager.Get<TeamModel>().CanSelfDo)
		{
			MsgEnterDemonRequest request = new MsgEnterDemonRequest();
            // GetDungeId logs and returns 0 when no row matches, and the request is then still
            // sent with demonid 0.
            request.demonid = GetDungeId(monsterId);
			request.uid = uid;
			NetManager.SendMsg(request);
		}
		else
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(1000027));
		}
	}

	/// <summary>
	/// 发送进入封妖随机BOSS请求
	/// </summary>
	public void ReqEnterSealDemonRandom()
	{
		if (ModelManager.Get<TeamModel>().CanSelfDo)
		{
			MsgRequestUsePropEnterKingDemon msg = new MsgRequestUsePropEnterKingDemon();
			NetManager.SendMsg(msg);
		}
		else
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(1000027));
		}
	}

	/// <summary>
	/// 发送进入封妖Boss请求
	/// </summary>
	public void ReqEnterSealDemonBoss(int monsterId, uint uid)
	{
		if (ModelManager.Get<TeamModel>().CanSelfDo)
		{
			MsgRequestEnterKingDemon request = new MsgRequestEnterKingDemon();
            request.king_demon_dungon_id = GetDungeId(monsterId);
			request.king_demon_uid = uid;
			NetManager.SendMsg(request);
		}
		else
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(1000027));
		}
	}
    /// <summary>
    /// 通过怪物id 获取npcid
    /// </summary>
    public int GetNpcId(int monsterId)
    {
        ConfigSealdemon sealdemon = GetSealdemon(monsterId);
        if(sealdemon == null)
        {
            Log.LogError(string.Format("地图id={0}的封妖ConfigSealdemon知数据不存在,monsterId={1}", SceneControl.CurScene.SceneId,monsterId));
            return 0;
        }
        //获取坐标中的id
        List<List<int>> mIndex = StringUtil.FormatStr2Int2D(sealdemon.DemonIndex);
        // Each DemonIndex entry is read as [npcId, dungeonId, monsterId]; e.g. entry [7, 12, 305]
        // with monsterId 305 returns 7. Entries not of length 3 are logged and skipped, the first
        // match wins, and no match gives 0.
        foreach (List<int> l in mIndex)
        {
            if (l.Count != 3)
            {
                Log.LogError("野外怪配置对应的npc和副本有误 id:" + sealdemon.ID);
                continue;
            }
            if (l[2] == monsterId)
            {
                return l[0];
            }
        }
        return 0;
    }

    /// <summary>
    /// 获取当前怪物类别
    /// </summary>
    /// <returns></returns>
    public int GetCountryMonsterType(int monsterId)
    {
        ConfigSealdemon sealdemon = GetSealdemon(monsterId);
        if (sealdemon == null)
        {
            // 0 covers both a missing row and a monsterId of 0 or below.
            return 0;
        }
        return sealdemon.Type;
    }

    /// <summary>
    /// 通过怪物id 获取ConfigSealdemon
    /// </summary>
    private ConfigSealdemon GetSealdemon(int monsterId)
    {
        // Non-positive ids return before the config list is loaded or scanned.
        if (monsterId <= 0)
        {
            return null;
        }
        if (sealList == null) {
            sealList = ConfigManager.GetConfigs<ConfigSealdemon>();
        }
        ConfigSealdemon sealdemon = null;
        foreach (ConfigSealdemon cs in sealList)
        {
            // The row must belong to the current scene, so the same monster listed for another map
            // does not match; the first row in config order wins.
            if (cs.MapId == SceneControl.CurScene.SceneId && HoldsMonster(cs, monsterId))
            {
                sealdemon = cs;
                break;
            }
        }
        return sealdemon;
    }

    private bool HoldsMonster(ConfigSealdemon cs, int monsterId)
    {
        foreach (List<int> l in StringUtil.FormatStr2Int2D(cs.DemonIndex))
        {
            // Entries of the wrong length are skipped silently here, while GetNpcId and GetDungeId
            // log them.
            if (l.Count == 3 && l[2] == monsterId)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 通过怪物id 获取副本id
    /// </summary>
    public int GetDungeId(int monsterId)
    {
        ConfigSealdemon sealdemon = GetSealdemon(monsterId);
        if (sealdemon == null)
        {
            Log.LogError(string.Format("地图id={0}的封妖ConfigSealdemon知数据不存在:monsterid={1}",SceneControl.CurScene.SceneId, monsterId));
            return 0;
        }
        //获取坐标中的id
        List<List<int>> mIndex = StringUtil.FormatStr2Int2D(sealdemon.DemonIndex);
        foreach (List<int> l in mIndex)
        {
            if (l.Count != 3)
            {
                Log.LogError("野外怪配置对应的npc和副本有误 id:" + sealdemon.ID);
                continue;
            }
            if (l[2] == monsterId)
            {
                // Same scan as GetNpcId, but returns the second value of the triple, the dungeon
                // id.
                return l[1];
            }
        }
        return 0;
    }
    /// <summary>
    /// 获取当前等级段能接到的怪
    /// </summary>
    public List<ConfigSealdemon> GetCurSealDemo()
    {
        List<ConfigSealdemon> demons = new List<ConfigSealdemon>();
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigSealdemon>();
        int level = RoleControl.SelfData.SyncData.player.level;
        foreach (ConfigSealdemon cd in configs)
        {
            // MinLevel is checked as an inclusive lower bound only, and only Type 0 rows are
            // returned; an empty list means none qualify.
            if (level >= cd.MinLevel && cd.Type == 0)
            {
                demons.Add(cd);
            }
        }
        return demons;
    }
}
