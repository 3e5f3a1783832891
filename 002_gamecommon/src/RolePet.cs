/*
 * Represents a server-synced pet role that shows either its pet model or a child model, chosen by
 * the child_is_show sync flag. InitData and the field callbacks from AddFieldEvent feed
 * UpdateData, which sets model id, prefab path, visibility and scale. OnMainModelLoaded then
 * applies an optional texture override and the pet's effects. For the local player's own pet, it
 * pops up lines from pet-language config while the main role rests, and after gaining experience
 * or listed emblem items when a stored day stamp in PlayerPrefs is more than a day old. Dispose
 * cancels stored timers and events; two IsSameCamp overloads compare sides and same-camp maps.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;

public class RolePet : RoleNpcBase
{
    /// <summary>
    /// Reloaded by UpdateData; the child row supplies model and scale when child_is_show is 1, the
    /// pet row otherwise.
    /// </summary>
    ConfigPetconfig _configPet;
    ConfigImmortalchild _configChild;
    static int _layer = LayerMask.NameToLayer("Ignore Raycast");
    /// <summary>
    /// Shared across pets, loaded once in the first Init, and used to pick random lines.
    /// </summary>
    static List<ConfigBase> _configPetLanguageList;
    /// <summary>
    /// Texture paths this pet holds a resource reference to; RemoveAllRefs releases each one.
    /// </summary>
    List<string> _texPathList = new List<string>();
    /// <summary>
    /// Item ids that count as emblems for the emblem popup in OnAddItemToDisplaySystem.
    /// </summary>
    HashSet<int> emblemIDList = new HashSet<int>() { 800001,800002,800003,
        800004,800005,800007,800008};
    /// <summary>
    /// PlayerPrefs key prefixes; the player id is appended, so player 12345 uses
    /// PetSpeakWhenFirstGetEmblem-12345.
    /// </summary>
    string LAST_GET_EMBLEM = "PetSpeakWhenFirstGetEmblem";
    string LAST_GET_EXP = "PetSpeakWhenFirstGetExp";
    /// <summary>
    /// Timer ids, -1 when none, kept so Dispose can cancel popups that are still pending.
    /// </summary>
    int _firstGetExpTimer = -1;
    int _firstGetEmblemTimer = -1;
    /// <summary>
    /// A value of -1 means not yet read; the LastEmblemTime and LastExpTime getters fill these from
    /// PlayerPrefs on first use.
    /// </summary>
    int _lastGetEmlem = -1;
    int _lastGetExpTime = -1;
    /// <summary>
    /// Seconds between random lines while the main role is resting.
    /// </summary>
    float REST_SPEAK_DELAY = 180.0f;
    int _restSpeakDelayTimerId = -1;
    public new

     RolePetData RoleBaseData
    {
        get
        {
            return _roleBaseData as RolePetData;
        }
    }
    public override void Init()
    {
        base.Init();
        _roleBaseData = new RolePetData();
        _showSelectStateEffect = false;
        SetLayer(_layer, false);
        if (_configPetLanguageList == null)
        {
            _configPetLanguageList = ConfigManager.GetConfigs<ConfigPetlanguage>();
        }
        InitEvent();
    }
    public override void InitData(ProtoBuf.Net.SyncObject syncData)
    {
        // After the model data is set, buffs already in the sync map are added so they show right
        // away.
        base.InitData(syncData);
        UpdateData();
        BuffsSyncData buffData = RoleBaseData.SyncData.sync_buff_data;
        if (null != buffData)
        {
            var buffEnumerator = buffData.buffs.GetMapIEnumerator();
            while (buffEnumerator.MoveNext())
            {
                AddBuff(buffEnumerator.Current.Value as BuffSync);
            }
        }
    }
    void InitEvent()
    {
        EventManager.Regist(EventEnum.onRestStateChanged, OnRestStateChanged);
        EventManager.Regist(EventEnum.OnAddItemToDisplaySystem, OnAddItemToDisplaySystem);
    }
    bool IsMyPet()
    {
        // Only the main role's own pet reacts to rest-state and item events, so other players'
        // pets stay silent.
        return RoleBaseData.masterId == RoleControl.MainRole._id;
    }
    void OnAddItemToDisplaySystem(object obj)
    {
        if(!IsMyPet())
        {
            return;
        }
        MsgAddItemRep addRep = obj as MsgAddItemRep;
        int preTime = LastExpTime;
        System.DateTime preDatatime = Util.ConvertDatetime(preTime);
        System.TimeSpan timeSpan = System.DateTime.Now - preDatatime;
        if (timeSpan.Days > 0)//一天以后
        {
            if (addRep.log_type == 516)//第一次获得经验
            {
                _firstGetExpTimer = TimerManager.SetTimeOut(5.0f, delegate (int id)
                {
                    SpeakDescAt(7);
                });
                int utcTime = Util.GetUtcTimeByDateAndHourAndMin(System.DateTime.Now, 0, 0, 0);
                // Written to both PlayerPrefs and the cache, so later checks in this session skip
                // the PlayerPrefs read.
                PlayerPrefs.SetInt(string.Format("{0}-{1}",LAST_GET_EXP, RoleControl.SelfPlayerID), utcTime);
                LastExpTime = utcTime;
            }
        }
        int preEmbTime = LastEmblemTime;
        var preEmbDatatime = Util.ConvertDatetime(preEmbTime);
        var timeSpan1 = System.DateTime.Now - preEmbDatatime;
        if (timeSpan1.Days > 0)//一天以后
        {
            var items = addRep.items;
            for(int i=0;i!=items.Count;i++)
            {
                MsgItemInfo itemInfo = items[i];
                if (true == emblemIDList.Contains(itemInfo.itemid))
                {
                    _firstGetEmblemTimer = TimerManager.SetTimeOut(5.0f, delegate (int id)
                    {
                        SpeakDescAt(3);
                    });
                    int utcTime = Util.GetUtcTimeByDateAndHourAndMin(System.DateTime.Now, 0, 0, 0);
                    PlayerPrefs.SetInt(string.Format("{0}-{1}",LAST_GET_EMBLEM, RoleControl.SelfPlayerID), utcTime);
                    _lastGetEmlem = utcTime;
                    break;
                }
            }
        }
    }
    int LastEmblemTime
    {
        // Reads the stamp keyed by prefix and SelfPlayerID on first access only; the setter
        // changes the cache, not PlayerPrefs.
        get
        {
            if(_lastGetEmlem==-1)
            {
                _lastGetEmlem = PlayerPrefs.GetInt(string.Format("{0}-{1}",LAST_GET_EMBLEM, RoleControl.SelfPlayerID), 0);
            }
            return _lastGetEmlem;
        }
        set
        {
            _lastGetEmlem = value;
        }
    }
    int LastExpTime
    {
        get
        {
            if(_lastGetExpTime==-1)
            {
                _lastGetExpTime = PlayerPrefs.GetInt(string.Format("{0}-{1}",LAST_GET_EXP, RoleControl.SelfPlayerID), 0);
            }
            return _lastGetExpTime;
        }
        set
        {
            _lastGetExpTime = value;
        }
    }
    void OnRestStateChanged(object obj)
    {
        if(!IsMyPet())
        {
            return;
        }
        // Rest state 1 starts a repeating random-line timer every REST_SPEAK_DELAY seconds. Rest
        // state 0 stops the timer if one runs and resets the id to -1. Other values are ignored.
        int restState = RoleControl.MainRole.RoleBaseData.SyncData.rest_state;
        if (1 == restState)//进入挂机状态
        {
            _restSpeakDelayTimerId = TimerManager.SetInterval(REST_SPEAK_DELAY, delegate(int id)
            {
                SpeakRamdomDesc();
            });
        }
        else if (0 == restState)
        {
            if (-1 == _restSpeakDelayTimerId)
            {
                return;
            }
            TimerManager.RemoveTimer(_restSpeakDelayTimerId);
            _restSpeakDelayTimerId = -1;
        }
    }
    void SpeakRamdomDesc()
    {
        // Random.Range with int arguments excludes the upper bound, so the index stays within the
        // list.
        int index = Random.Range(0, _configPetLanguageList.Count);
        SpeakDescAt(_configPetLanguageList[index].ID);
    }
    void SpeakDescAt(int configId)
    {
        // Each line is shown by sending onCharPopupTalk with this role and the text.
        ConfigPetlanguage config = ConfigManager.GetConfig<ConfigPetlanguage>(configId);
        string descStr = config.Descript;
        EventManager.Send(EventEnum.onCharPopupTalk, new object[] { this, descStr });
    }
    void OnChangeScene(object obj)
    {
        // In a world-boss battle scene a fixed line is spoken after 5 seconds; anywhere else a
        // random line is spoken at once.
        if (!IsMyPet())
        {
            return;
        }
        WorldBossModel worldBossModel = ModelManager.Get<WorldBossModel>();
        if (worldBossModel.IsInWorldBossBattleScene())
        {
            TimerManager.SetTimeOut(5.0f, delegate(int id)
            {
                    SpeakDescAt(2);
            });
            return;
        }
        SpeakRamdomDesc();
    }

    void UpdateData()
    {

        // Both config rows are loaded each time. Example: child_is_show 1 with is_show 0 uses the
        // child model and child scale and still shows name and model; both flags 0 hide them and
        // use the pet model and scale.
        _configPet = ConfigManager.GetConfig<ConfigPetconfig>(RoleBaseData._templateId);
        _configChild = ConfigManager.GetConfig<ConfigImmortalchild>(RoleBaseData.childId);
        if (RoleBaseData.SyncData.child_is_show == 1)
        {
            RoleBaseData.ResId = GetChildModelId();
        }
        else
        {
            RoleBaseData.ResId = GetPetModelId();
        }
        ConfigResmodel configRes = ConfigManager.GetConfig<ConfigResmodel>(RoleBaseData.ResId);
        RoleBaseData.IconUrl = configRes.HeadIcon;
        RoleBaseData._url = "prefab/char/" + configRes.ResUrl;
        bool isShow = (1 == RoleBaseData.SyncData.is_show || 1 == RoleBaseData.SyncData.child_is_show);
        RoleBaseData.isShowName = isShow;
        SetShowName(isShow);
        SetIsShow(isShow);
        SetScale(RoleBaseData.SyncData.child_is_show == 1 ? _configChild.SceneModelScale : _configPet.SceneModelScale, 0f);
    }

    public void RemoveAllRefs()
    {
        // Releases every texture reference taken by SetPetTexture, then empties the list, so a
        // second call releases nothing.
        for (int i = 0; i < _texPathList.Count; i++)
        {
            ResourceManager.RemoveRef(_texPathList[i]);
        }
        _texPathList.Clear();
    }

    protected override void CheckCurDyeChange()
    {
        // Applies the dye matching the current model id and dyeIndex; if data or a matching dye is
        // missing, the model is left as it is.
        if (RoleBaseData == null)
        {
            return;
        }
        DyeData _dyeData = RoleUtil.GetDyeDataByRes(RoleBaseData.ResId, RoleBaseData.dyeIndex);
        if (_dyeData == null)
        {
            return;
        }
        DoChangeDye(_dyeData,RoleBaseData.ResId);
    }

    public override bool CanMove()
    {
        // Movement is blocked without data and while the pet is stunned, frozen or fixed.
        if (RoleBaseData == null)
            return false;

        if (RoleBaseData.IsStun || RoleBaseData.IsFreezed || RoleBaseData.IsFixed)
        {
            return false;
        }
        return true;
    }

    protected override void AddFieldEvent()
    {
        // Each registration here has a matching removal in RemoveFieldEvent; a callback added in
        // one but not the other stays attached to the sync object. Changes to pet id, child id and
        // both show flags all lead to a full rebuild through OnScenePetIdChange.
        base.AddFieldEvent();
        if (RoleBaseData.SyncData != null)
        {
            RoleBaseData.SyncData.RegisterFieldUpdateCallBack("petid", OnScenePetIdChange);
            RoleBaseData.SyncData.RegisterFieldUpdateCallBack("is_show",SetUpModelState);
            RoleBaseData.SyncData.RegisterFieldUpdateCallBack("child_is_show", SetUpModelState);
            RoleBaseData.SyncData.RegisterFieldUpdateCallBack("child_id",OnScenePetIdChange);
            if (RoleBaseData.SyncData.sync_buff_data != null && RoleBaseData.SyncData.sync_buff_data.buffs != null)
            {
                RoleBaseData.SyncData.sync_buff_data.buffs.AddOnAddCallBack(AddOneBuff);
                RoleBaseData.SyncData.sync_buff_data.buffs.AddOnDelCallBack(RemoveOneBuff);
                RoleBaseData.SyncData.sync_buff_data.buffs.AddOnUpdateCallBack(UpdateOneBuff);
            }
            if (RoleBaseData.SyncData.final_fight_attr != null)
            {
                RoleBaseData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack("hp", HpUpdate);
                RoleBaseData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack("max_hp", HpUpdate);
                RoleBaseData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack("hurt_abosorb", AbosorbUpdate);
            }
            if (RoleBaseData.SyncData.fight_info != null)
            {
                RoleBaseData.SyncData.fight_info.RegisterFieldUpdateCallBack("fight_state", OnBuffStateChange);
                RoleBaseData.SyncData.fight_info.RegisterFieldUpdateCallBack("entity_state", SetRoleState);
                RoleBaseData.SyncData.fight_info.RegisterFieldUpdateCallBack("camp", UpdateRoleSide);
                RoleBaseData.SyncData.fight_info.RegisterFieldUpdateCallBack("samecamplist", UpdateRoleSide);
            }
        }
    }
    protected override void RemoveFieldEvent()
    {
        // Mirrors AddFieldEvent pair for pair, checking the same sub-objects for null.
        base.RemoveFieldEvent();
        if (RoleBaseData.SyncData != null)
        {
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("petid", OnScenePetIdChange);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("is_show", SetUpModelState);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("child_is_show", SetUpModelState);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("child_id", OnScenePetIdChange);
            if (RoleBaseData.SyncData.sync_buff_data != null && RoleBaseData.SyncData.sync_buff_data.buffs != null)
            {
                RoleBaseData.SyncData.sync_buff_data.buffs.RemoveOnAddCallBack(AddOneBuff);
                RoleBaseData.SyncData.sync_buff_data.buffs.RemoveOnDelCallBack(RemoveOneBuff);
                RoleBaseData.SyncData.sync_buff_data.buffs.RemoveOnUpdateCallBack(UpdateOneBuff);
            }
            if (RoleBaseData.SyncData.final_fight_attr != null)
            {
                RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("hp", HpUpdate);
                RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("max_hp", HpUpdate);
                RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("hurt_abosorb", AbosorbUpdate);
            }
            if (RoleBaseData.SyncData.fight_info != null)
            {
                RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("fight_state", OnBuffStateChange);
                RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("entity_state", SetRoleState);
                RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("camp", UpdateRoleSide);
                RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("samecamplist", UpdateRoleSide);
            }
        }
    }

    public override void Dispose()
    {
        // Cancels each pending timer whose id is not -1, then drops the two event subscriptions
        // added by InitEvent.
        base.Dispose();
        if (-1 != _restSpeakDelayTimerId)
        {
            TimerManager.UnRegist(_restSpeakDelayTimerId);
            _restSpeakDelayTimerId = -1;
        }
        if(_firstGetExpTimer!=-1)
        {
            TimerManager.UnRegist(_firstGetExpTimer);
            _firstGetExpTimer = -1;
        }
        if(_firstGetEmblemTimer!=-1)
        {
            TimerManager.UnRegist(_firstGetEmblemTimer);
            _firstGetEmblemTimer = -1;
        }
        EventManager.UnRegist(EventEnum.onRestStateChanged, OnRestStateChanged);
        EventManager.UnRegist(EventEnum.OnAddItemToDisplaySystem, OnAddItemToDisplaySystem);
    }
    void OnScenePetIdChange()
    {
        // Order matters: data and model id are refreshed first, models reload from the new path,
        // then name displays are told to update.
        UpdateData();
        LoadModels();
        EventManager.Send(EventEnum.UpdateTxtName, this);
    }
    protected override void OnMainModelLoaded(object obj)
    {
        // The child form returns before pet effects are added. Each ModelEffects row is [prefab
        // name, attach node]; the sub-model key joins petEffect, the pet config ID and the row
        // index, so ID 5 row 0 gives petEffect50.
        base.OnMainModelLoaded(obj);
        SetPetTexture();
        if (RoleBaseData.SyncData.child_is_show == 1)
        {
            return;
        }
        var modelEffects = _configPet.ModelEffects;
        if (null != modelEffects)
        {
            for (int i = 0; i < modelEffects.Count; i++)
            {
                List<string> tempList = modelEffects[i];
                string modelName = tempList[0];
                string nodeName = tempList[1];
                AddSubModel("petEffect" + _configPet.ID + i, "sfx/prefabs/" + modelName, nodeName);
            }
        }
    }


    /// <summary>
    /// 设置宠物贴图
    /// </summary>
    void SetPetTexture()
    {
        // Only type 1 rows are textures. The path must split on '_' into at least two parts, and
        // the first part names a child of this object; body_red attaches
        // complete/modeltexture/body_red.tex to the child body. The reference is added and
        // recorded before the asynchronous load, so RemoveAllRefs can release it.
        List<string> _textureOrModelPath = GetModelTextureOrModelPath(RoleBaseData._templateId);
        if (null == _textureOrModelPath)
        {
            return;
        }
        string type = _textureOrModelPath[0];
        string path = _textureOrModelPath[1];
        string texPath = "complete/modeltexture/" + path + ".tex";
        if (type == "1")
        {
            List<string> pathList = StringUtil.FormatStr2List(path, '_');
            if (pathList.Count < 2)
            {
                return;
            }
            string meshName = pathList[0];
            Transform meshRenderTrans = gameObject.transform.Find(meshName);
            if(null!=meshRenderTrans)
            {
                ResourceManager.AddRef(texPath);
                _texPathList.Add(texPath);
                ResourceManager.LoadAsset(texPath, delegate (UnityEngine.Object o, string p)
                {
                    // The callback captured the transform found at request time, so the texture
                    // goes onto that mesh.
                    Texture tex = o as Texture;
                    Util.SetModelRenderTexture(meshRenderTrans.gameObject, tex);
                });
            }
        }
    }
    int GetPetModelId()
    {
        // A type 2 row replaces the configured model id with the number parsed from its second
        // item.
        int modelId = _configPet.ModelId;
        List<string> _textureOrModelPath = GetModelTextureOrModelPath(RoleBaseData._templateId);
        if (null != _textureOrModelPath)
        {
            string type = _textureOrModelPath[0];
            if (type == "2")
            {
                int.TryParse(_textureOrModelPath[1], out modelId);
            }
        }
        return modelId;
    }
    int GetChildModelId()
    {
        int modelId = _configChild.ModelId;
        return modelId;
    }
    /// <summary>
    /// 是否在同一阵营中
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public override bool IsSameCamp(RoleBaseData other)
    {
        // The same side returns true at once. Otherwise both sides need a same-camp map, and a key
        // counts as shared when both maps hold equal values under it. A shared Monster key counts
        // only when the other role's data is monster data; otherwise the scan moves on. Example:
        // self {A:3} and other {A:3} give true; differing values under every key give false.
        if (RoleBaseData._side !=
            other._side)//服务器给出结果（字典传递）
        {
            if (RoleBaseData.SyncData == null || RoleBaseData.SyncData.fight_info == null || RoleBaseData.SyncData.fight_info.samecamplist == null)
            {
                return false;
            }
            SyncMap remoteCamp = null;
            if (other is RolePlayerBaseData)
            {
                RolePlayerBaseData _other = other as RolePlayerBaseData;
                if (_other.SyncData != null && _other.SyncData.fight_info != null)
                {
                    remoteCamp = _other.SyncData.fight_info.samecamplist;
                }
            }
            else if (other is RoleMonsterData)
            {
                RoleMonsterData _other = other as RoleMonsterData;
                if (_other.SyncData != null && _other.SyncData.fight_info != null)
                {
                    remoteCamp = _other.SyncData.fight_info.samecamplist;
                }
            }
            else if (other is RolePetData)
            {
                RolePetData _other = other as RolePetData;
                if (_other.SyncData != null && _other.SyncData.fight_info != null)
                {
                    remoteCamp = _other.SyncData.fight_info.samecamplist;
                }
            }
            if (remoteCamp != null)
            {
                // The using block disposes the enumerator even when the loop returns early.
                using (var campEnumerator = RoleBaseData.SyncData.fight_info.samecamplist.GetMapIEnumerator())
                {
                    while (campEnumerator.MoveNext())
                    {
                        var kv = campEnumerator.Current;
                        //如果自己的阵营枚举值，在他人的阵营中，是同一阵营
                        if (kv.Value.Equals(remoteCamp.GetValue(kv.Key)))
                        {
                            //如果本身是Monster,则路人攻击Monster也是认为它与路人是一个阵营（为了保持BUFF判断基本一致）
                            if (kv.Key.Equals(FightEntityCamp.Monster))
                            {
                                if (other is RoleMonsterData)
                                {
                                    return true;

                                }
                                continue;
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        return true;
    }
    // 取able文件里的资源路径
    List<string> GetModelTextureOrModelPath(int  petId)
    {
        // Returns null in child form or when ResList is empty. Otherwise ResList is parsed into
        // rows and the second row, index 1, is returned; its first item is the type and its second
        // is the texture path or model number.
        if (1 == RoleBaseData.SyncData.child_is_show)
        {
            return null;
        }
        ConfigPetconfig config = ConfigManager.GetConfig<ConfigPetconfig>(petId);
        string resultPath = config.ResList;
        if (resultPath == string.Empty)
        {
            return null;
        }

        List<List<string>> tempList = StringUtil.FormatStr22DList(resultPath);
        int index = 1;
        List<string> _textureOrModelPath = tempList[index];
        return _textureOrModelPath;
    }

    void SetUpModelState()
    {
        // Show-flag changes take the same full rebuild path as id changes.
        OnScenePetIdChange();
    }
    /// <summary>
    ///是否阵营
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public override bool IsSameCamp(RoleBase other)
    {
        // Same rule as the data overload, but the maps come from GetSameCampMap and the Monster
        // case checks the RoleMonster role type. A missing map on either side returns false.
        RoleBaseData _other = other.RoleBaseData;
        if (RoleBaseData._side !=
            _other._side)//服务器给出结果（字典传递）
        {
            SyncMap selfCamp = RoleBaseData.GetSameCampMap();
            SyncMap remoteCamp = other.RoleBaseData.GetSameCampMap();
            if (selfCamp == null || remoteCamp == null)
            {
                return false;
            }

            var campEnumerator = selfCamp.GetMapIEnumerator();
            while (campEnumerator.MoveNext())
            {
                var kv = campEnumerator.Current;
                //如果自己的阵营枚举值，在他人的阵营中，是同一阵营
                if (kv.Value.Equals(remoteCamp[kv.Key]))
                {
                    //如果本身是Monster,则路人攻击Monster也是认为它与路人是一个阵营（为了保持BUFF判断基本一致）
                    if (kv.Key.Equals(FightEntityCamp.Monster))
                    {
                        if (other is RoleMonster)
                        {
                            return true;

                        }
                        continue;
                    }
                    return true;
                }
            }
            return false;
        }
        return true;
    }
}
