/*
 * Builds one MainuiActivityVo per main-UI activity config in Init and chooses the activity the
 * notice banner should show. GetNextActivityNoticeVo returns the first activity already in its
 * notice window. Failing that, it returns the activity that is not over and has the smallest
 * positive notice time, or null.
 */
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC;
using BRIBETEC.Base.Utils;

public class ActivityNoticeModel : ModelBase
{
    public List<MainuiActivityVo> ActivityList;
    
    public ActivityNoticeModel()
    {
        ActivityList = new List<MainuiActivityVo>();
    }
    
    public override void Init()
    {
        base.Init();
        RegistEvents();
        ActivityList = BRIBETEC.Linq.Linq.ToList(
            BRIBETEC.Linq.Linq.Select(
                BRIBETEC.Linq.Linq.Cast<ConfigMainuiactivity>(ConfigManager.GetConfigs<ConfigMainuiactivity>()),
                v => new MainuiActivityVo(v)));
    }

    public MainuiActivityVo GetNextActivityNoticeVo()
    {
        MainuiActivityVo vo = BRIBETEC.Linq.Linq.FirstOrDefault(ActivityList, v => v.IsInActivityNoticeTime());
        if (vo == null)
        {
            ActivityList.Foreach(v =>
            {
                int noticeTime = v.GetNoticeTime();
                if (v.IsActivityOver() || noticeTime <= 0)
                {
                    return;
                }
                // With notice times 500 and 300, both not over, 300 wins; on a tie the earlier
                // list entry is kept because the comparison is strict.
                if (vo == null || noticeTime < vo.GetNoticeTime())
                {
                    vo = v;
                }
            });
        }
        return vo;
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
    }

    private void ListenSelfPalyerCreated(object obj)
    {
        
    }
}
