/*
 * Shows the player's life skills as eight fixed icons and keeps at most one of them selected.
 * Skill data comes from the synced life skill map in the player's own sync data, which InitView
 * and OnShow walk through UpdateSkillList. InitView hooks OnLifeSkillUpdate on the map. A
 * recreated self player triggers OnReConnecttion, which rereads the map and hooks the callback
 * again, and OnDispose removes both.
 */
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;

public class LifeSkillListView : BaseSkillSubView
{
	private const int IgnoreType = 5;
	/// <summary>
	/// Filled in InitView from grid/item0 to grid/item7, in that order.
	/// </summary>
	private List<LifeSkillIcon> _lifeSkillList = new List<LifeSkillIcon>(8);
	private Dictionary<int, LifeSkillIcon> _skillMap = new Dictionary<int, LifeSkillIcon>();

	private LifeSkillIcon _currentIcon;
	/// <summary>
	/// The owning LifeSkillView, set by it right after construction.
	/// </summary>
	public LifeSkillView parentView;

	public LifeSkillListView(GameObject go = null) : base(go)
	{
	}

	protected override void InitView()
	{
		base.InitView();

        uint iconCount = 8;
        for (int i = 0; i < iconCount; ++i)
        {
            GameObject itemGo = GetGameObject("grid/item" + i);
            LifeSkillIcon icon = new LifeSkillIcon(itemGo);
            icon.callback = OnIconClickHandler;
            _lifeSkillList.Add(icon);
        }
		UpdateSkillList();
		// Sync data or its map may not exist yet, so the callback is added only when both do.
		if (RoleControl.SelfData.SyncData.syncselfset.life_skill_sync_data != null && RoleControl.SelfData.SyncData.syncselfset.life_skill_sync_data.lifeskillmap != null)
		{
			RoleControl.SelfData.SyncData.syncselfset.life_skill_sync_data.lifeskillmap.AddOnUpdateCallBack(OnLifeSkillUpdate);
		}
        EventManager.Regist(EventEnum.selfPlayerCreated,OnReConnecttion);
	}

	public override void OnShow()
	{
		base.OnShow();
		UpdateSelectedLifeSkill();
		UpdateSkillList();
	}

	private void UpdateSelectedLifeSkill()
	{
	}

	public override void OnDispose()
	{
		base.OnDispose();
		if (RoleControl.SelfData.SyncData.syncselfset.life_skill_sync_data != null && RoleControl.SelfData.SyncData.syncselfset.life_skill_sync_data.lifeskillmap != null)
		{
			RoleControl.SelfData.SyncData.syncselfset.life_skill_sync_data.lifeskillmap.RemoveOnUpdateCallBack(OnLifeSkillUpdate);
		}
		EventManager.UnRegist(EventEnum.selfPlayerCreated,OnReConnecttion);
	}

	private void OnIconClickHandler(LifeSkillIcon icon)
	{
		// Clicking the already selected icon changes nothing.
		if (icon == _currentIcon)
		{
			return;
		}

		// On the first click there is no previous icon to deselect.
		if (null != _currentIcon)
		{
			_currentIcon.IsSelect = false;
		}
		_currentIcon = icon;
		_currentIcon.IsSelect = true;
	}

	private void UpdateSkillList()
	{
		// Leaves the icons untouched until both the sync data and its map exist.
		if (RoleControl.SelfData.SyncData.syncselfset.life_skill_sync_data == null || RoleControl.SelfData.SyncData.syncselfset.life_skill_sync_data.lifeskillmap == null)
		{
			return;
		}

		IEnumerator<KeyValuePair<object, object>> enumerator = RoleControl.SelfData.SyncData.syncselfset.life_skill_sync_data.lifeskillmap.GetMapIEnumerator();
		while (enumerator.MoveNext())
		{
			KeyValuePair<object, object> entry = enumerator.Current;
			// Map keys arrive boxed and are unboxed as int; a key of any other type would throw
			// InvalidCastException.
			int key = (int)entry.Key;
			object value = entry.Value;
			UpdateSingleLifeSkill(key, value);
		}
	}

	private void UpdateSingleLifeSkill(int key, object value)
	{

	}

	private void OnLifeSkillUpdate(object key, object value)
	{
	}
	private void OnReConnecttion(object obj)
	{
		UpdateSkillList();
		UpdateSelectedLifeSkill();
		// Adds the update callback to whatever map the sync data holds after the player is
		// recreated.
		RoleControl.SelfData.SyncData.syncselfset.life_skill_sync_data.lifeskillmap.AddOnUpdateCallBack(OnLifeSkillUpdate);
	}
}
