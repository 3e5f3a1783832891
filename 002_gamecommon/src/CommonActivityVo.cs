/*
 * Base view model for one activity. SetData copies the server's times, state and visibility and
 * looks up the config, unless a Lua hook handles it. Time checks use half-open windows and fail
 * while hidden. Reward and red-dot checks ask Lua first, using _listLuaParam as a one-slot result.
 */
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC;
using BRIBETEC.Linq;


public class CommonActivityVo
{
	public int Id { get; private set; }
	public int SortId { get; private set; }
	public int ShowTime { get; private set; }
	public int HideTime { get; private set; }
	public int StartTime { get; private set; }
	public int EndTime { get; private set; }
	public bool IsHide { get; private set; }
	public string WndName { get; private set; }
	public CommonActivityStatus Status { get; private set; }
	public ConfigCommonactivity Info { get; private set; }

	#region set data

	private List<bool> _listLuaParam = new List<bool>();

    public virtual void SetData(CommonActivityData info) {
        if (Util.CheckLuaFunc("CommonActivityVo:SetData", null, info) == 1) {
            return;
        }
		CommonActivityVoSetData(info);
	}

	public void CommonActivityVoSetData(CommonActivityData info){
        Id = info.uid;
        SortId = info.order;
        ShowTime = info.tag_start_time;
        HideTime = info.tag_end_time;
        StartTime = info.start_time;
        EndTime = info.end_time;
        // switch_ctrl 0 means hidden, and any other value shows the activity.
        IsHide = info.switch_ctrl == 0;
        Status = (CommonActivityStatus)info.state;
        Info = ConfigManager.GetConfig<ConfigCommonactivity>(info.uid);
        WndName = Info.wndname;
	}
	#endregion

	public bool IsInActivityTime()
	{
		var current = Util.GetServerTime();
		// Uses start and end times, while IsInShowTime uses tag times. With StartTime 100 and
		// EndTime 200, time 200 is already outside.
		return current >= StartTime && current < EndTime && !IsHide;
	}

	public virtual bool IsInShowTime()
	{
		var current = Util.GetServerTime();
		return current >= ShowTime && current < HideTime && !IsHide;
	}

	public virtual bool AnyRewardGettable()
	{
        _listLuaParam.Clear();
        _listLuaParam.Add(false);
        // True only if Lua handled the call and wrote true into the slot.
        return Util.CheckLuaFunc("CommonActivityVo:AnyRewardGettable", Id.ToString(), _listLuaParam) == 1 && _listLuaParam[0];
	}

	public virtual bool ShouldShowRedPoint()
	{
        _listLuaParam.Clear();
        _listLuaParam.Add(false);
        if (Util.CheckLuaFunc("CommonActivityVo:ShouldShowRedPoint", Id.ToString(), _listLuaParam) == 1) {
            return _listLuaParam[0];
        }
        // Lua's answer wins when it handled the call. Otherwise the red dot follows reward
        // availability.
        return AnyRewardGettable();
    }

    /// <summary>
    /// Ignores the data here, and subclasses override it.
    /// </summary>
    public virtual void Unpack(byte[] data, string key = "")
	{
        
	}
}
