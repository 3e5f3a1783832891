/*
 * Drives a scene pet built from an immortal-child config. InitData calls UpdateData, which
 * resolves the config, model, icon, prefab path, visibility and scale, and then replays the buffs
 * already in the synced buff map. AddFieldEvent and RemoveFieldEvent register and unregister the
 * same set of sync callbacks, so changes to the child id, the child visibility flag, buffs, hp,
 * absorb and fight info reach this role as they arrive. A change of child id reruns UpdateData and
 * reloads the models. SetUpModelState reads m_configChild, so UpdateData must have set it first.
 */
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;
using ProtoBuf.Net;

public class RoleImmortalChild : RolePet
{ 
    /// <summary>
    /// Config row for the current childId. It is reassigned each time UpdateData runs and is read
    /// for the model id and the scene scale.
    /// </summary>
    private ConfigImmortalchild m_configChild;
    public override void InitData(SyncObject syncData)
    {
        // The base call runs first so that RoleBaseData and its SyncData are filled before
        // UpdateData reads childId and the show flags.
        base.InitData(syncData);
        UpdateData();
        // Replays each buff already held in the synced map; when sync_buff_data is null, no buff
        // is added. Values are cast with as, so a value that is not a BuffSync reaches AddBuff as
        // null.
        BuffsSyncData buff_data = this.RoleBaseData.SyncData.sync_buff_data;

        if (buff_data != null)
        {
            SyncMap data = buff_data.buffs;
            Dictionary<object, object>.Enumerator data_Enumerator = data.GetMapIEnumerator();

            while (data_Enumerator.MoveNext())
            {
                AddBuff(data_Enumerator.Current.Value as BuffSync);
            }
        }
    }

    protected override void AddFieldEvent()
    {
        base.AddFieldEvent();
        if (this.RoleBaseData.SyncData != null)
        {
            // A child_id change rebuilds the config and reloads the models, while a child_is_show
            // change goes to SetUpModelState.
            this.RoleBaseData.SyncData.RegisterFieldUpdateCallBack("child_id", OnScenePetIdChange);
            this.RoleBaseData.SyncData.RegisterFieldUpdateCallBack("child_is_show", SetUpModelState);
            if (this.RoleBaseData.SyncData.sync_buff_data != null)
            {
                if (this.RoleBaseData.SyncData.sync_buff_data.buffs != null)
                {
                    this.RoleBaseData.SyncData.sync_buff_data.buffs.AddOnAddCallBack(AddOneBuff);
                    this.RoleBaseData.SyncData.sync_buff_data.buffs.AddOnDelCallBack(RemoveOneBuff);
                    this.RoleBaseData.SyncData.sync_buff_data.buffs.AddOnUpdateCallBack(UpdateOneBuff);
                }
            }

            if (this.RoleBaseData.SyncData.final_fight_attr != null)
            {
                // hp and max_hp share one handler, so a change to either one reruns HpUpdate.
                this.RoleBaseData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack("hp", HpUpdate);
                this.RoleBaseData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack("max_hp", HpUpdate);
                this.RoleBaseData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack("hurt_abosorb", AbosorbUpdate);
            }

            if (this.RoleBaseData.SyncData.fight_info != null)
            {
                this.RoleBaseData.SyncData.fight_info.RegisterFieldUpdateCallBack("fight_state", OnBuffStateChange);
                this.RoleBaseData.SyncData.fight_info.RegisterFieldUpdateCallBack("entity_state", SetRoleState);
                // camp and samecamplist both feed UpdateRoleSide.
                this.RoleBaseData.SyncData.fight_info.RegisterFieldUpdateCallBack("camp", UpdateRoleSide);
                this.RoleBaseData.SyncData.fight_info.RegisterFieldUpdateCallBack("samecamplist", UpdateRoleSide);
            }
        }
    }

    protected override void RemoveFieldEvent()
    {
        // Removes the same method groups that AddFieldEvent registered, so each registration has a
        // matching removal. A section whose sync object is null is skipped in both methods.
        base.RemoveFieldEvent();
        if (this.RoleBaseData.SyncData != null)
        {
            this.RoleBaseData.SyncData.RemoveFieldUpdateCallBack("child_id", OnScenePetIdChange);
            this.RoleBaseData.SyncData.RemoveFieldUpdateCallBack("child_is_show", SetUpModelState);
            if (this.RoleBaseData.SyncData.sync_buff_data != null)
            {
                if (this.RoleBaseData.SyncData.sync_buff_data.buffs != null)
                {
                    this.RoleBaseData.SyncData.sync_buff_data.buffs.RemoveOnAddCallBack(AddOneBuff);
                    this.RoleBaseData.SyncData.sync_buff_data.buffs.RemoveOnDelCallBack(RemoveOneBuff);
                    this.RoleBaseData.SyncData.sync_buff_data.buffs.RemoveOnUpdateCallBack(UpdateOneBuff);
                }
            }

            if (this.RoleBaseData.SyncData.final_fight_attr != null)
            {
                this.RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("hp", HpUpdate);
                this.RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("max_hp", HpUpdate);
                this.RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("hurt_abosorb", AbosorbUpdate);
            }

            if (this.RoleBaseData.SyncData.fight_info != null)
            {
                this.RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("fight_state", OnBuffStateChange);
                this.RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("entity_state", SetRoleState);
                this.RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("camp", UpdateRoleSide);
                this.RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("samecamplist", UpdateRoleSide);
            }
        }
    }

    private void UpdateData()
    {
        // The model id comes from the child config, so ResId and every value derived from it below
        // follow childId.
        m_configChild = ConfigManager.GetConfig<ConfigImmortalchild>(this.RoleBaseData.childId);
        this.RoleBaseData.ResId = GetPetModelId();
        ConfigResmodel model_config = ConfigManager.GetConfig<ConfigResmodel>(this.RoleBaseData.ResId);

        this.RoleBaseData.IconUrl = model_config.HeadIcon;
        // The prefab path is always the char folder plus the model's ResUrl; unlike other roles,
        // there is no full-path case.
        this.RoleBaseData._url = "prefab/char/" + model_config.ResUrl;
        // With is_show 0, child_is_show == 1 means shown; otherwise is_show == 1 means shown and
        // any other value means hidden.
        bool is_show = (this.RoleBaseData.SyncData.is_show == 0 ? this.RoleBaseData.SyncData.child_is_show == 1 : this.RoleBaseData.SyncData.is_show == 1);
        this.RoleBaseData.isShowName = is_show;
        SetShowName(is_show, false);
        SetIsShow(is_show);
        // The scale is reapplied from the config on every refresh, so a new child picks up its own
        // scene scale.
        SetScale(m_configChild.SceneModelScale);
    }

    private void OnScenePetIdChange()
    {
        UpdateData();
        // LoadModels runs after UpdateData so that it loads from the new _url rather than the
        // previous child's prefab.
        LoadModels();
    }

    protected override void OnMainModelLoaded(object obj)
    {
        base.OnMainModelLoaded(obj);
        SetPetTexture();
    }

    private void SetPetTexture()
    {
    }

    private List<string> GetModelTextureOrModelPath(int petId)
    {
        return null;
    }

    private int GetPetModelId()
    {
        int modelId = m_configChild.ModelId;        
        return modelId;
    }

    private void SetUpModelState()
    {
        // Only child_is_show is read here; is_show decides below whether that value is applied.
        bool is_show = (this.RoleBaseData.SyncData.child_is_show == 1 ? true : false);
        // With is_show 0, the child flag drives name, visibility and scale directly, the same way
        // as in UpdateData.
        if (this.RoleBaseData.SyncData.is_show == 0)
        {
            this.RoleBaseData.isShowName = is_show;
            SetShowName(is_show,false);
            SetIsShow(is_show);
            SetScale(m_configChild.SceneModelScale);
        }
        else if (this.RoleBaseData.SyncData.is_show == 1 && is_show == false)
        {
            // When is_show is 1 and the child flag turns off, the object is not hidden in place.
            // Instead a delete event and then an add event are sent for the same uid, in that
            // order.
            EventManager.Send(EventEnum.SyncObjDel, this.RoleBaseData.SyncData.uid);
            EventManager.Send(EventEnum.SyncObjAdd, this.RoleBaseData.SyncData.uid);
        }
    }
}
