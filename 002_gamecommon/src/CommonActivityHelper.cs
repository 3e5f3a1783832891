/*
 * Keeps the player's activity view models in step with the server's activity list. SetData records
 * the group's window and UI config, then splits incoming activities into ordinary and
 * merged-server lists by their config. It reconciles each list so that existing view models are
 * updated in place and new ones are built by a factory, which asks an optional Lua hook first.
 * _allActivityList is rebuilt from both lists on every call, and the double-exp, double-copy and
 * show-time queries read these lists.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;


public class CommonActivityHelper
{
	private List<CommonActivityVo> _allActivityList;
	private List<CommonActivityVo> _commonActivityList;
	private List<CommonActivityVo> _combineServiceActivityList;
	private Func<int, CommonActivityVo> _luaCommonActivityHelperVoInit;



	#region CommonActivityInfo
	public int UId { get; private set; }
	public int ShowTime { get; private set; }
	public int HideTime { get; private set; }
	public ConfigCommonactivityui Config { get; private set; }
	#endregion


	#region regular methods
	/// <summary>
	/// Returns the field's own list, not a copy. An enum value with no case falls back to all
	/// activities.
	/// </summary>
	public List<CommonActivityVo> GetActivityList(CommonActivityTypeEnum type = CommonActivityTypeEnum.CommonActivity)
	{
		switch(type)
		{
		case CommonActivityTypeEnum.All:
			return _allActivityList;
		case CommonActivityTypeEnum.CommonActivity:
			return _commonActivityList;
        case CommonActivityTypeEnum.CombineActivity:
        	return _combineServiceActivityList;
        }
        return _allActivityList;
	}

	public CommonActivityHelper()
	{
		_allActivityList = new List<CommonActivityVo>();
        _commonActivityList = new List<CommonActivityVo>();
        _combineServiceActivityList = new List<CommonActivityVo>();
	}

	public void SetLuaCommonActivityHelperVoInit(Func<int, CommonActivityVo> func) {
		_luaCommonActivityHelperVoInit = func;
    }

    /// <summary>
    /// Returns the view model made by Lua, or null when no hook is set or the hook gives null, so
    /// the caller falls back to its own types.
    /// </summary>
    public CommonActivityVo CommonActivityHelperVoInit(int type) {
        if (_luaCommonActivityHelperVoInit != null) {
            var vo = _luaCommonActivityHelperVoInit(type);
            if (vo != null) {
                return vo;
            }
        }
        return null;
    }
    #endregion

    #region set data
    public void SetData(CommonActivitys info)
	{
		UId = info.uid;
		ShowTime = info.start_time;
		HideTime = info.end_time;
		Config = ConfigManager.GetConfig<ConfigCommonactivityui>(info.uid);

        // Sorted by the server's order field. _allActivityList follows this order, but in the
        // per-type lists, view models that are kept stay in place and new ones are appended.
        var list = info.activity_list.OrderBy(v => v.order).ToList();

        list.Foreach(v => {
            // The incoming data itself is changed from 0 to 1, so later SetData calls that filter
            // configs by world level range see at least 1.
            if (v.world_lv == 0)
            {
                v.world_lv = 1;
                Log.LogError($"### update commonactivityinfo - id = [{v.uid}].world_lv = 0 or null");
            }
        });


        // Builds a view model for an activity uid. The Lua hook gets the first chance, then the
        // config Type picks a subclass. Recharge rank and pay rank share one class, and unknown
        // types get the base class.
        Func<int, CommonActivityVo> init = (uid) => {
            var config = ConfigManager.GetConfig<ConfigCommonactivity>(uid);
            var vo = CommonActivityHelperVoInit(uid);
            if (vo != null) {
                return vo;
            }
            switch((CommonActivityEnum)config.Type)
            {
                case CommonActivityEnum.DailyRecharge:
                    return new CommonActivityDailyRechargeVo();
                case CommonActivityEnum.LimitRecharge:
                    return new CommonActivityLimitedRechargeVo();
                case CommonActivityEnum.Collect:
                    return new CommonActivityCollectVo();
                case CommonActivityEnum.Login:
                    return new CommonActivityLoginVo();
                case CommonActivityEnum.WordCollect:
                    return new CommonActivityWordCollectVo();
                case CommonActivityEnum.GlobalRedPack:
                    return new CommonActivityRedpackVo();
                case CommonActivityEnum.RedPackMaster:
                    return new CommonActivityRedpackRankVo();
                case CommonActivityEnum.NewYear:
                    return new CommonActivityNewYearVo();
                case CommonActivityEnum.RechargeRank:
                case CommonActivityEnum.PayRank:
                    return new CommonActivityRankVo();
                case CommonActivityEnum.LimitedTimeOffer:
                    return new CommonActivityLimitedTimeOfferVo();
                case CommonActivityEnum.High:
                    return new CommonActivityHighVo();
                case CommonActivityEnum.Gashapon:
                    return new CommonActivityGashaponVo();
                case CommonActivityEnum.FriendRecall:
                    return new CommonActivityFriendRecallVo();
                case CommonActivityEnum.Type20:
                    return new CommonActivityType20Vo();
            }
            return new CommonActivityVo();
        };

        _allActivityList.Clear();

        List<CommonActivityData> commonActivityList = new List<CommonActivityData>();
        List<CommonActivityData> combineServiceActivityList = new List<CommonActivityData>();
        list.Foreach(v=>
		{
            // MergeService 0 marks an ordinary activity, and any other value puts it in the
            // merged-server list.
            if (ConfigManager.GetConfig<ConfigCommonactivity>(v.uid).MergeService == 0) {
                commonActivityList.Add(v);
            } else {
                combineServiceActivityList.Add(v);
            }
		});

        // Drops view models whose uid is absent from this update. The rest keep their unpacked
        // state, such as claimed rewards.
        _commonActivityList = _commonActivityList.Where(v => commonActivityList.Any(vv => vv.uid == v.Id)).ToList();
        commonActivityList.Foreach(v=>
        {
            var activity = _commonActivityList.FirstOrDefault(vv => vv.Id == v.uid);
            if (activity != null)
            {
                activity.SetData(v);
            }
            else
            {
                // New view models get SetData before joining the list, so Id is set for later
                // lookups.
                activity = init(v.uid); 
                activity.SetData(v);
                _commonActivityList.Add(activity);
            }
			_allActivityList.Add(activity);
        });

        _combineServiceActivityList = _combineServiceActivityList.Where(v => combineServiceActivityList.Any(vv => vv.uid == v.Id)).ToList();
        combineServiceActivityList.Foreach(v =>
        {
            var activity = _combineServiceActivityList.FirstOrDefault(vv => vv.Id == v.uid);
            if (activity != null)
            {
                activity.SetData(v);
            }
            else
            {
                activity = init(v.uid);
                activity.SetData(v);
                _combineServiceActivityList.Add(activity);
            }
			_allActivityList.Add(activity);
        });

		Log.LogNormal($"### CommonActivity - {Util.ConvertDatetime(ShowTime)}-{Util.ConvertDatetime(HideTime)}");
	}

	/// <summary>
	/// Only the first Type 1 activity in the ordinary list is checked. It must be inside its start
	/// and end time, not just its show time.
	/// </summary>
	public bool IsExpDouble()
	{
        var expDoubleActivity = GetActivityList().FirstOrDefault(v => v.Info.Type == 1);
		return expDoubleActivity != null && expDoubleActivity.IsInActivityTime();
	}

	public bool IsCopyDouble()
	{
        var copyDoublieActivity = GetActivityList().FirstOrDefault(v => v.Info.Type == 2);
		return copyDoublieActivity !=null && copyDoublieActivity.IsInActivityTime();
	}

	/// <summary>
	/// The player's level must lie in the UI config's inclusive range. This returns false until
	/// both the config and the player's data exist.
	/// </summary>
	public bool IsInShowTime()
	{
        if (Config == null || RoleControl.SelfData == null) {
            return false;   
        }
		return RoleControl.SelfData._level >= Config.MinLevel && RoleControl.SelfData._level <= Config.MaxLevel;
	}

	public List<CommonActivityVo> GetShowingCommonActivityVos(CommonActivityTypeEnum type = CommonActivityTypeEnum.CommonActivity)
	{
		// Returns a new filtered list on each call.
		return GetActivityList(type).Where(v => v.IsInShowTime()).ToList();
	}
    #endregion
}
