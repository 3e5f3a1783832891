/*
 * Builds a player-body role from synced data and config tables. InternalInitData takes the model
 * resource from the active fashion or the career config, then sets scale, resource url, icon, size
 * and ground position. LoadModels then attaches the wing, god weapon and shadow. A rest_state of 1
 * triggers the "Base Layer.dazuo" animation and the matrix effect, both during data setup and
 * again in InitData. AddFieldEvent hooks title, mate name, trump and ability-state fields plus the
 * scene-loaded event, and RemoveFieldEvent undoes each of them.
 */
using UnityEngine;

using game_common.net_msg;

public class RolePlayerBody : RolePlayerBase
{
    public override void Init()
    {
        base.Init();
        _roleBaseData = new RolePlayBodyData();
    }
    /// <summary>
    /// Casts with "as", so it yields null if the stored data is not RolePlayBodyData.
    /// </summary>
    public RolePlayBodyData RoleBaseData
    {
        get { return _roleBaseData as RolePlayBodyData; }
    }

    protected override void InternalInitData()
    {
        // The career config is used below without a null check, so the template id must exist in
        // the table.
        ConfigCareerconfig config = ConfigManager.GetConfig<ConfigCareerconfig>(RoleBaseData._templateId);
        int restState = RoleBaseData.SyncData.rest_state;
        
        int matrixId = RoleBaseData.SyncData.matrix_id;
        ConfigMatrix matrixConfig = ConfigManager.GetConfig<ConfigMatrix>(matrixId);

        // Without a matrix config, _daZuoEffectId keeps whatever value it already had.
        if (matrixConfig != null)
        {
            _daZuoEffectId = matrixConfig.ZhenEffectId;
        }

        if (restState == 1)
        {
            CrossFade("Base Layer.dazuo", 1f, 0f, true, 1f);
            CreateConfigEffect(_daZuoEffectId);
        }
        // A fashion id of 0 means no fashion. Null using_fashion_data gives 0, so ResId falls back
        // to config.ModelId.
        int fashoinId = 0;
        if (RoleBaseData.SyncData.using_fashion_data != null)
        {
            fashoinId = RoleBaseData.SyncData.using_fashion_data.fashion_id;
        }
        RoleBaseData.curFashionId = fashoinId;
        if (fashoinId != 0)
        {
            RoleBaseData.ResId = ConfigManager.GetConfig<ConfigFashiondress>(fashoinId).modelPath;
        }
        else
        {
            RoleBaseData.ResId=config.ModelId;
        }

        RoleBaseData.CareerId = config.CareerId;
        RoleBaseData._configScale = Vector3.one;
        // A ScaleValue of 0 is treated as unset and leaves scale at (1,1,1). A value of 1.5 gives
        // (1.5,1.5,1.5).
        if(0 != config.ScaleValue)
        {
           RoleBaseData._configScale *= config.ScaleValue;
        }
        // Uses the ResId chosen above, so the fashion model wins over the career model whenever a
        // fashion is worn.
        ConfigResmodel resConfig = ConfigManager.GetConfig<ConfigResmodel>(RoleBaseData.ResId);
        RoleBaseData.IconUrl = resConfig.HeadIcon;
        RoleBaseData._url = "prefab/char/" + resConfig.ResUrl;
        RoleBaseData.ResHeight = resConfig.ResHeight;
        RoleBaseData.ResWidth = resConfig.ResWidth;
        Point3 pt = RoleBaseData.SyncData.currentpos;
        SetPosXZ(pt.x, pt.z);
        // Only x and z come from the synced position. Height is taken from the scene at that
        // point, so the role sits on the ground.
        SetPosY(MapUtil.GetSceneY(pt.x, pt.z));
    }

    public override void LoadModels()
    {
        LoadMainModel(null);
        // An id of 0 means the part is absent. The god weapon is loaded against model_id together
        // with its own id.
        if (RoleBaseData.SyncData.wing_id != 0)
        {
            LoadWing(RoleBaseData.SyncData.wing_id);
        }
        
        if (RoleBaseData.SyncData.god_weapon_id != 0)
        {
            LoadWeapon(RoleBaseData.SyncData.model_id, RoleBaseData.SyncData.god_weapon_id);
        }
        AddSubModel("shadow", "complete/prefab/mogoshadow", "", Vector3.zero, Vector3.zero, 1f);
    }

    protected override void AddFieldEvent()
    {
        game_common.net_msg.PlayerBody syncData = RoleBaseData.SyncData;

        if (syncData == null) return;

        if (syncData.title_data != null)
        {
            syncData.title_data.RegisterFieldUpdateCallBack("title_id", OnUpdateUsingTitle);
        }

        syncData.RegisterFieldUpdateCallBack("mate_name", OnMateNameChange);
        syncData.RegisterFieldUpdateCallBack("trump_id", OnCheckTrump);
        syncData.RegisterFieldUpdateCallBack("state_id", OnAbilityStateChanged);

        // When a scene loads, the title and ability-state checks are re-run so their events fire
        // for the current values.
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoadedHandler);
    }

    private void OnSceneLoadedHandler(object obj)
    {
        OnUpdateUsingTitle();
        OnAbilityStateChanged();
    }

    private void OnUpdateUsingTitle()
    {
        // The title event is only sent when the synced level is 0.
        if (RoleBaseData.SyncData.level == 0)
        {
            EventManager.Send(EventEnum.OnPlayerTitleUpdate, this);
        }
    }

    private void OnCheckTrump()
    {
        var syncData = RoleBaseData.SyncData;
        DoCheckTrump(syncData.uid, syncData.trump_id, syncData != null);
    }

    private void OnAbilityStateChanged()
    {
        if (RoleBaseData.SyncData.level == 0)
        {
            EventManager.Send(EventEnum.onSceneAbilityStateChange, this);
        }
    }

    /// <summary>
    /// After base setup this re-runs the trump check and re-applies the rest animation and effect
    /// when rest_state is 1.
    /// </summary>
    public override void InitData(ProtoBuf.Net.SyncObject syncData)
    {
        base.InitData(syncData);
        OnCheckTrump();
        int restState = RoleBaseData.SyncData.rest_state;
        if (restState == 1)
        {
            CrossFade("Base Layer.dazuo", 1f, 0f, true, 1f);
            CreateConfigEffect(_daZuoEffectId);
        }
    }

    /// <summary>
    /// Acts only while resting: show creates the rest effect and hide removes it. Other states are
    /// left untouched.
    /// </summary>
    protected override void SetRestEffect(bool show)
    {
        if (RoleBaseData != null && RoleBaseData.SyncData != null)
        {
            int restState = RoleBaseData.SyncData.rest_state;
            if (restState == 1)
            {
                if (show)
                {
                    CreateConfigEffect(_daZuoEffectId);
                }
                else
                {
                    RemoveConfigEffect(_daZuoEffectId);
                }
            }
        }
    }

    protected override void CheckCurUsingFashionChange(object obj)
    {
        base.CheckCurUsingFashionChange(obj);
        // Applies the fashion after the base handler, using the current fashion data and ResId.
        DoChangeFashion(RoleBaseData.SyncData.using_fashion_data, RoleBaseData.ResId);
    }

    /// <summary>
    /// Left empty, so loaded sub-models get no extra handling on this role.
    /// </summary>
    protected override void OnSubModelLoaded(string uName, GameObject go)
    {
    }

    public override void PlayPenDantAni(string stateName, float transitionDuration)
    {
    }
    protected override void RemoveFieldEvent()
    {
        game_common.net_msg.PlayerBody syncData = RoleBaseData.SyncData;

        if (syncData == null) return;

        if (syncData.title_data != null)
        {
            syncData.title_data.RemoveFieldUpdateCallBack("title_id", OnUpdateUsingTitle);
        }


        syncData.RemoveFieldUpdateCallBack("mate_name", OnMateNameChange);
        syncData.RemoveFieldUpdateCallBack("trump_id", OnCheckTrump);
        syncData.RemoveFieldUpdateCallBack("state_id", OnAbilityStateChanged);

        // Unregisters the scene-loaded handler registered in AddFieldEvent.
        EventManager.UnRegist(EventEnum.onSceneLoaded, OnSceneLoadedHandler);
    }

    /// <summary>
    /// Left empty, so clicking this role does nothing.
    /// </summary>
    public override void OnClick()
    {
    }
}
