/*
 * Represents a clickable scene object, such as a reward box or wedding candy, whose behaviour is
 * chosen by the type field of its interaction config. InitData loads that config by template id,
 * resolves the prefab path and places the object on the scene ground; OnClick and Trigger then
 * branch on _type. OnClick triggers at once when the main role stands within 2 units, and
 * otherwise walks the role to the object. Trigger mostly acts only when the synced state is 0, and
 * then sends a request to the model that owns that kind of object. PlayTrigger plays the
 * configured animations for a given state.
 */
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;

public class RoleInters : RoleNpcBase
{
    /// <summary>
    /// Interaction config row for the template id. It is null when the lookup in InitData fails,
    /// and in that case _type keeps its default value.
    /// </summary>
    private ConfigIntersconfig _config;

    private IntersType _type;

    /// <summary>
    /// Typed view of the base role data. Init stores a RoleIntersData, so the cast succeeds from
    /// then on.
    /// </summary>
    public RoleIntersData RoleBaseData
    {
        get
        {
            return _roleBaseData as RoleIntersData;
        }
    }

    public override void Init()
    {
        base.Init();
        // Set after base.Init so that the data object used from here on is a RoleIntersData, which
        // the RoleBaseData property needs.
        _roleBaseData = new RoleIntersData();
    }

    public override void InitData(ProtoBuf.Net.SyncObject syncData)
    {
        base.InitData(syncData);

        _config = ConfigManager.GetConfig<ConfigIntersconfig>(RoleBaseData._templateId);
        // A missing config logs an error and stops here, so the url and position below are never
        // set and _type keeps its default.
        if (_config == null)
        {
            Log.LogError("配置表找不到,id", RoleBaseData._templateId);
            return;
        }

        _type = (IntersType)(_config.type);

        ConfigResmodel model = ConfigManager.GetConfig<ConfigResmodel>(RoleBaseData.ResId);
        if (model != null)
        {
            // IsFullPath decides whether ResUrl is used as it stands or under prefab/char/. With
            // no model row, the url is left unchanged.
            RoleBaseData._url = model.IsFullPath ? model.ResUrl : ("prefab/char/" + model.ResUrl);
        }
        Point3 pos = RoleBaseData.SyncData.position;
        SetPosXZ(pos.x, pos.z);
        // Only x and z come from the sync data; the height is sampled from the scene so that the
        // object sits on the ground.
        SetPosY(MapUtil.GetSceneY(pos.x, pos.z));
    }

    public override void OnClick()
    {
        TeamModel tModel = ModelManager.Get<TeamModel>();
        // IsFloowInTeam is read on the type, not on tModel. While it is set, clicks are ignored
        // entirely.
        if (TeamModel.IsFloowInTeam)
        {
            return;
        }
        if (_type == IntersType.Trial_Box)
        {
            // The same 2-unit range check repeats for every type: in range triggers now, otherwise
            // the role walks to this object's id in the given map.
            if (PositionUtil.CheckInDistance(RoleControl.MainRole.GetPos(), GetPos(), 2.0f))
            {
                Trigger();
            }
            else
            {
                // Trial boxes path to the trial ready map rather than to the current scene.
                WalkUtil.WalkToInters(RoleBaseData._id, 0, SceneConst.Trial_Ready_Map_Id);
            }
        }
        else if (_type == IntersType.Guild_Boss_Box)
        {
            if (PositionUtil.CheckInDistance(RoleControl.MainRole.GetPos(), GetPos(), 2.0f))
            {
                Trigger();
            }
            else 
            {
                // Guild boss boxes path to map id 121; the remaining types use the current scene's
                // id.
                WalkUtil.WalkToInters(RoleBaseData._id, 0, 121);
            }
        }
        else if (_type == IntersType.Guild_Battle_Box)
        {
            if (PositionUtil.CheckInDistance(RoleControl.MainRole.GetPos(), GetPos(), 2.0f))
            {
                Trigger();
            }
            else
            {
                WalkUtil.WalkToInters(RoleBaseData._id, 0, SceneControl.CurScene.SceneId);
            }
        }
		else if(_type == IntersType.Secret_Area_Box)
		{
			// Clicks on a secret-area box are refused with error 16009 while the roll window is
			// open, even when the role is in range.
			if(ViewManager.Get<WndSecretAreaRollView>().IsVisible)
			{					
				QuickTips.ShowErrorMsg(16009);
                return;
			}
			else if (PositionUtil.CheckInDistance(RoleControl.MainRole.GetPos(), GetPos(), 2.0f))
            {
                Trigger();
            }
            else
            {
                WalkUtil.WalkToInters(RoleBaseData._id, 0, SceneControl.CurScene.SceneId);
            }
		}
        else if (_type == IntersType.World_Boss_Box)
        {
            if (PositionUtil.CheckInDistance(RoleControl.MainRole.GetPos(), GetPos(), 2.0f))
            {
                Trigger();
            }
            else
            {
                WalkUtil.WalkToInters(RoleBaseData._id, 0, SceneControl.CurScene.SceneId);
            }
        }
        else if (_type == IntersType.Wedding_Sugar)
        {
            if (PositionUtil.CheckInDistance(RoleControl.MainRole.GetPos(), GetPos(), 2.0f))
            {
                Trigger();
            }
            else
            {
                WalkUtil.WalkToInters(RoleBaseData._id, 0, SceneControl.CurScene.SceneId);
            }
        }
        else if (_type == IntersType.Hunte_Box)
        {
            if (PositionUtil.CheckInDistance(RoleControl.MainRole.GetPos(), GetPos(), 2.0f))
            {
                Trigger();
            }
            else
            {
                WalkUtil.WalkToInters(RoleBaseData._id, 0, SceneControl.CurScene.SceneId);
            }
        }
        else if (_type == IntersType.Hunte_City_Box)
        {
            if (PositionUtil.CheckInDistance(RoleControl.MainRole.GetPos(), GetPos(), 2.0f))
            {
                Trigger();
            }
            else
            {
                WalkUtil.WalkToInters(RoleBaseData._id, 0, SceneControl.CurScene.SceneId);
            }
        }
        else if (_type == IntersType.Demon_Tower_Box)
        {
            if (PositionUtil.CheckInDistance(RoleControl.MainRole.GetPos(), GetPos(), 2.0f))
            {
                Trigger();
            }
            else
            {
                WalkUtil.WalkToInters(RoleBaseData._id, 0, SceneControl.CurScene.SceneId);
            }
        }
    }

    public void Trigger()
    {

        //状态阶段：0可用， 1-已经触发， 2-消失
        if (_type == IntersType.Trial_Box)//试炼
        {
            // For an untriggered trial box, the box's template id is mapped back to its mission;
            // -1 means no mission uses this box.
            if (RoleBaseData.SyncData.state == 0)
            {
                TrialModel model = ModelManager.Get<TrialModel>();
                SyncTrialData data = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata;//试炼数据
                int mission = model.GetMissionByBoxId(_roleBaseData._templateId);
                if (mission == -1)
                {
                    Log.LogError("试炼的关卡-宝箱数据不对应！");
                    return;
                }
                ConfigTrialbox boxData = model.GetTrialBoxData(mission, data.ishard);
                int awardBase = boxData.AwardBase;

                ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(99201);
                                
                float talent_xi = (float)config.ConstValue;
                float talent_ex = (float)config.ConstValueEx;

                // The base award is scaled by the role's level through const 99201 and rounded up.
                // For example, awardBase 100, ConstValue 0.01, ConstValueEx 1 and level 50 give
                // ceil(100 × (0.5 + 1)) = 150.
                awardBase = Mathf.CeilToInt(awardBase * (talent_xi * RoleControl.MainRole.RoleBaseData._level + talent_ex));

                // This test also catches mission_num == mission unless data.state is 2. As a
                // result, the open request below runs only for that mission when data.state is 2,
                // and every other case shows the tip with the mission and award.
                if (data.mission_num <= mission && data.state != 2)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000060), mission, awardBase));
                }
                else if (data.mission_num == mission)
                {
                    ModelManager.Get<TrialModel>().MsgRequestTrialOpenBox();
                }
            }
            else if (RoleBaseData.SyncData.state == 1)
            {
                // A box already in state 1 requests opening directly, without the tip.
                ModelManager.Get<TrialModel>().MsgRequestTrialOpenBox();
            }
        }
        else if (_type == IntersType.Guild_Boss_Box)
        {
            if (RoleBaseData.SyncData.state == 0)
            {
                ModelManager.Get<GuildBossModel>().RequestTakeBossAward(_roleBaseData._id, _roleBaseData._templateId);
            }
        }
        else if (_type == IntersType.Guild_Battle_Box)
        {
			// Guild battle boxes check the roll window here because Trigger is public and can be
			// reached without OnClick.
			if(ViewManager.Get<WndSecretAreaRollView>().IsVisible)
			{					
				QuickTips.ShowErrorMsg(16009);
                return;
			}
			if(RoleBaseData.SyncData.state == 0)
            {
                ModelManager.Get<GuildBattleModel>().MsgRequestTakeGuildCptAward(_roleBaseData._id, _roleBaseData._templateId);
            }
        }
		else if (_type == IntersType.Secret_Area_Box)
		{
			if(RoleBaseData.SyncData.state == 0)
			{
                ModelManager.Get<SecretAreaModel>().OpenSecretAreaBox(_roleBaseData._templateId, _roleBaseData._id);
			}
		}
        else if (_type == IntersType.World_Boss_Box)
        {
            if (RoleBaseData.SyncData.state == 0)
            {
                ModelManager.Get<GuildBossModel>().ReqTakeNewYearBossAward(_roleBaseData._id, _roleBaseData._templateId);
            }
        }
        else if (_type == IntersType.Wedding_Sugar)
        {
            if (RoleBaseData.SyncData.state == 0)
            {
                ModelManager.Get<MarryModel>().MsgRequestWeddingCandy(_roleBaseData._id);
            }
        }
        else if (_type == IntersType.Hunte_Box)
        {
            if (RoleBaseData.SyncData.state == 0)
            {
                ModelManager.Get<HunteModel>().MsgRequestOpenHuntWarRewardBox(_roleBaseData._id);
            }
        }
        else if (_type == IntersType.Hunte_City_Box)
        {
            if (RoleBaseData.SyncData.state == 0)
            {
                // Const 19441 supplies, through ConstValueEx, the duration passed to the progress
                // window.
                ConfigConstconfig confg = ConfigManager.GetConfig<ConfigConstconfig>(19441);

                ViewManager.Get<WndPrograss>().Show(LanguageManager.GetWord(1000061), delegate(object obj)
                {
                    ViewManager.Get<WndPrograss>().IsVisible = false;
                    // The state is read again when the bar completes. If it became 1 while the bar
                    // ran, message 14487 is shown and no request is sent.
                    if (RoleBaseData.SyncData.state == 1)
                    {
                        QuickTips.ShowMsg(14487);
                        return;
                    }
                    ModelManager.Get<HunteModel>().MsgRequestOpenHuntWarServerRewardBox(_roleBaseData._id);
                }, (float)confg.ConstValueEx);
            }
        }
        else if (_type == IntersType.Demon_Tower_Box)
        {
            DemonTowerModel model = ModelManager.Get<DemonTowerModel>();
            // A floor that is not open shows message 1000062 with the current floor number; this
            // check comes before the state test.
            if (model.cur_floor_state == DemonTowerScene.DEMON_FLOOR_NOT_OPEN)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000062), model.cur_floor));
            }
            else if (this.RoleBaseData.SyncData.state == 0)
            {
                model.MsgGetDemonTowerAwardRequest();
            }
        }
    }

    public void PlayTrigger(int state)
    {
        // Each parsed row is one action entry. Element 1 is compared with the state as text, and
        // the last element is the animation name, so a row needs at least two elements.
        List<List<string>> actList = StringUtil.FormatStr22DList(_config.actions, null, ',');

        foreach (var act in actList)
        {
            // Every matching row calls CrossFade, in list order.
            if (act[1] == state.ToString())
            {
                string name = act[act.Count - 1];
                CrossFade(name);
            }
        }
    }
 
}
