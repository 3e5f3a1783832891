/*
 * Models a limited-time offer activity made of terms whose open and close times are offsets from
 * the activity start. SetData rebuilds TermList from Info.Data1, and InTime and
 * GetCurrentTermAndState compare the server clock against those terms. SetShopInfoList keeps one
 * shop list per term, sorted by shop config order. Red point visibility lives in the static map
 * shared with the rank activity, keyed by activity ID.
 */
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC.Linq;

public class CommonActivityLimitedTimeOfferVo : CommonActivityVo
{
    public List<TimeOfferTerm> TermList;
    public Dictionary<int, List<ActivityLimitShopData>> ShopItemDict;
    public bool RedPointShow
    {
        get
        {
            // An activity with no map entry counts as shown; a stored false hides it, and the red
            // point also needs the show window and InTime to hold.
            return (!RedpointHelper.RedPointShowMap.ContainsKey(Info.ID) || RedpointHelper.RedPointShowMap[Info.ID]) && IsInShowTime() && InTime();
        }
        set
        {
            if (RedpointHelper.RedPointShowMap.ContainsKey(Info.ID))
            {
                RedpointHelper.RedPointShowMap[Info.ID] = value;
            }
            else
            {
                RedpointHelper.RedPointShowMap.Add(Info.ID, value);
            }
            EventManager.Send(EventEnum.OnCommonActivityDetailUpdate);//update shopping vo red points
        }
    }

    public bool InTime()
    {
        if (TermList != null && TermList.Count > 0)
        {
            var now = Util.GetServerTime();
            // The window runs from the first term's open to the last term's close, so gaps between
            // terms still count as in time; this relies on TermList keeping the order of Data1.
            return now >= TermList[0].OpenTime && now < TermList[TermList.Count - 1].CloseTime && !IsHide;
        }
        return false;
    }

    public CommonActivityLimitedTimeOfferVo()
    {
        TermList = new List<TimeOfferTerm>();
        ShopItemDict = new Dictionary<int, List<ActivityLimitShopData>>();
    }

    public override void SetData(CommonActivityData info)
    {
        base.SetData(info);
        TermList.Clear();
        var temp = StringUtil.FormatStr2Int2D(Info.Data1);
        for (var i = 0; i < temp.Count; i++)
        {
            var t = temp[i];
            // Rows that are not exactly two numbers are skipped, but Term still uses i + 1, so a
            // skipped row leaves a gap in the term numbers. Example: start_time 1000 with rows
            // [0,3600] and [7200,10800] gives term 1 from 1000 to 4600 and term 2 from 8200 to
            // 11800.
            if (t.Count == 2)
                TermList.Add(new TimeOfferTerm(info.start_time, i + 1, t));
        }
    }

    public override void Unpack(byte[] data, string key = "")
    {
        base.Unpack(data, key);
    }

    public override bool ShouldShowRedPoint()
    {
        return RedPointShow;
    }

    /// <summary>
    /// Returns the first term that contains now with state 1, or the first term not yet open with
    /// state 0. Past every term it gives the last term with state 2, and with no terms it gives
    /// term 1, state 0. With the terms above, now 5000 gives term 2, state 0; now 12000 gives term
    /// 2, state 2.
    /// </summary>
    public void GetCurrentTermAndState(out int curTerm, out int curState) //term id
    {
        var serverTimeS = Util.GetServerTime();
        var term = 1;
        var state = 0;// 0: pretime  1: in time
        int i;
        for (i = 0; i < TermList.Count; i++)
        {
            var tempTerm = TermList[i];
            if (serverTimeS >= tempTerm.OpenTime && serverTimeS < tempTerm.CloseTime)
            {
                term = tempTerm.Term;
                state = 1;
                break;
            }
            
            if (serverTimeS < tempTerm.OpenTime)
            {
                term = tempTerm.Term;
                state = 0;
                break;
            }
        }
        // The i != 0 check keeps an empty TermList from being indexed.
        if (i != 0 && i >= TermList.Count)
        {
            curTerm = TermList[TermList.Count - 1].Term;
            curState = 2;
            return;
        }
        curTerm = term;
        curState = state;
    }

    public void SetShopInfoList(int term, List<ActivityLimitShopData> shopList)
    {
        shopList = shopList.OrderBy(v =>
        {
            var cfg = ConfigManager.GetConfig<ConfigShopconfig>((int)v.limitshop_id);
            return cfg.OrderID;
        }).ToList();
        // An existing list is cleared and refilled in place rather than replaced, so anything
        // holding that list object sees the new items.
        if (ShopItemDict.ContainsKey(term))
        {
            var list = ShopItemDict[term];
            list.Clear();
            for (var i = 0; i < shopList.Count; i++)
            {
                list.Add(shopList[i]);
            }
            return;
        }
        ShopItemDict.Add(term, shopList);
    }
}

public class TimeOfferTerm
{
    public int Term { get; private set; }
    public int OpenTime { get; private set; }
    public int CloseTime { get; private set; }
    public TimeOfferTerm(int startTime, int index, List<int> data)
    {
        Term = index;
        OpenTime = startTime + data[0];
        CloseTime = startTime + data[1];
    }
}
