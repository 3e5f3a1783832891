/*
 * Holds field-by-field Copy and Merge helpers for the competitor list, competitor lookup,
 * competitor detail and vote-record message types. Copy makes dest mirror src: scalars are
 * assigned unconditionally, nested objects are allocated on demand, and lists are rebuilt from
 * freshly created element objects. Merge applies only src values that are not zero or the empty
 * string, so a zero in src never clears dest. Nested objects are merged recursively, but lists are
 * still cleared and rebuilt with element Copy. Per-element work goes to CompetitorInfoHelper for
 * competitor entries and to VoteRecordInfoHelper for vote records.
 */
using ProtoBuf;
using XLua; 
namespace game_common.net_msg
{
public class MsgShowCompetitorListResponseHelper
{
    /// <summary>
    /// Every scalar is overwritten, zeros included: with dest.begin_index 20 and src.begin_index 0,
    /// dest ends with 0.
    /// </summary>
    public static void Copy(MsgShowCompetitorListResponse dest, MsgShowCompetitorListResponse src)
    {
        dest.type = src.type;
        dest.version = src.version;
        dest.begin_index = src.begin_index;
        dest.end_index = src.end_index;
        // Clearing first leaves dest holding exactly src's entries in src's order, and an empty
        // src list leaves dest empty.
        dest.competitor_info_list.Clear();
        foreach (CompetitorInfo tempCompetitorInfo in src.competitor_info_list)
        {
            // A new object per element keeps the dest list from sharing entry instances with src,
            // so editing one list's entries leaves the other's alone.
            CompetitorInfo newCompetitorInfo = new CompetitorInfo();
            CompetitorInfoHelper.Copy(newCompetitorInfo, tempCompetitorInfo);
            dest.competitor_info_list.Add(newCompetitorInfo);
        }        
    }
    
    /// <summary>
    /// Zero counts as "not set": with dest.version 5, src.version 0 leaves 5 and src.version 7
    /// gives 7. As a result, Merge can never reset a field to 0.
    /// </summary>
    public static void Merge(MsgShowCompetitorListResponse dest, MsgShowCompetitorListResponse src)
    {
        if (src.type != 0)
        {
            dest.type = src.type;
        }
        if (src.version != 0)
        {
            dest.version = src.version;
        }
        if (src.begin_index != 0)
        {
            dest.begin_index = src.begin_index;
        }
        if (src.end_index != 0)
        {
            dest.end_index = src.end_index;
        }
        // The list is replaced wholesale rather than combined element by element. An empty src
        // list therefore empties dest even though dest's scalars were kept.
        dest.competitor_info_list.Clear();
        foreach (CompetitorInfo tempCompetitorInfo in src.competitor_info_list)
        {
            CompetitorInfo newCompetitorInfo = new CompetitorInfo();
            CompetitorInfoHelper.Copy(newCompetitorInfo, tempCompetitorInfo);
            dest.competitor_info_list.Add(newCompetitorInfo);
        }        
    }
    
}
}

namespace game_common.net_msg
{
public class MsgFindCompetitorRequestHelper
{
    public static void Copy(MsgFindCompetitorRequest dest, MsgFindCompetitorRequest src)
    {
        dest.voice_id = src.voice_id;
        dest.competitor_name = src.competitor_name;
    }
    
    public static void Merge(MsgFindCompetitorRequest dest, MsgFindCompetitorRequest src)
    {
        if (src.voice_id != 0)
        {
            dest.voice_id = src.voice_id;
        }
        // An empty name counts as unset here, the same way zero does for voice_id.
        if (src.competitor_name != "")
        {
            dest.competitor_name = src.competitor_name;
        }
    }
    
}
}

namespace game_common.net_msg
{
public class MsgFindCompetitorResponseHelper
{
    public static void Copy(MsgFindCompetitorResponse dest, MsgFindCompetitorResponse src)
    {
        dest.result = src.result;
        // A null src entry clears dest's entry. Otherwise dest's existing object is reused and
        // filled, so any other holder of that reference sees the new values.
        if (src.competitor_info == null)
        {
            dest.competitor_info = null;
            
        }
        else
        {
            if (dest.competitor_info == null)
            {
                dest.competitor_info = new CompetitorInfo();
            }
            CompetitorInfoHelper.Copy(dest.competitor_info, src.competitor_info);
        }
    }
    
    public static void Merge(MsgFindCompetitorResponse dest, MsgFindCompetitorResponse src)
    {
        if (src.result != 0)
        {
            dest.result = src.result;
        }
        // A null src entry leaves dest's entry as it is. The nested merge uses
        // CompetitorInfoHelper.Merge rather than Copy, so its unset fields keep dest's values.
        if (src.competitor_info != null)
        {
            if (dest.competitor_info == null)
            {
                dest.competitor_info = new CompetitorInfo();
            }
            CompetitorInfoHelper.Merge(dest.competitor_info, src.competitor_info);
        }
    }
    
}
}

namespace game_common.net_msg
{
public class MsgShowCompetitorRequestHelper
{
    public static void Copy(MsgShowCompetitorRequest dest, MsgShowCompetitorRequest src)
    {
        dest.competitor_id = src.competitor_id;
    }
    
    public static void Merge(MsgShowCompetitorRequest dest, MsgShowCompetitorRequest src)
    {
        if (src.competitor_id != 0)
        {
            dest.competitor_id = src.competitor_id;
        }
    }
    
}
}

namespace game_common.net_msg
{
public class MsgShowCompetitorResponseHelper
{
    public static void Copy(MsgShowCompetitorResponse dest, MsgShowCompetitorResponse src)
    {
        dest.result = src.result;
        // Uses the same null-clears, reuse-or-allocate pattern as the find response above.
        if (src.competitor_info == null)
        {
            dest.competitor_info = null;
            
        }
        else
        {
            if (dest.competitor_info == null)
            {
                dest.competitor_info = new CompetitorInfo();
            }
            CompetitorInfoHelper.Copy(dest.competitor_info, src.competitor_info);
        }
    }
    
    public static void Merge(MsgShowCompetitorResponse dest, MsgShowCompetitorResponse src)
    {
        if (src.result != 0)
        {
            dest.result = src.result;
        }
        // Uses the same nested-merge rule as the find response: src's null entry is ignored.
        if (src.competitor_info != null)
        {
            if (dest.competitor_info == null)
            {
                dest.competitor_info = new CompetitorInfo();
            }
            CompetitorInfoHelper.Merge(dest.competitor_info, src.competitor_info);
        }
    }
    
}
}

namespace game_common.net_msg
{
public class MsgShowVoteRecordsRequestHelper
{
    /// <summary>
    /// The request carries no fields, so Copy and Merge have nothing to transfer.
    /// </summary>
    public static void Copy(MsgShowVoteRecordsRequest dest, MsgShowVoteRecordsRequest src)
    {
    }
    
    public static void Merge(MsgShowVoteRecordsRequest dest, MsgShowVoteRecordsRequest src)
    {
    }
    
}
}

namespace game_common.net_msg
{
public class VoteRecordInfoHelper
{
    public static void Copy(VoteRecordInfo dest, VoteRecordInfo src)
    {
        dest.player_id = src.player_id;
        dest.player_name = src.player_name;
        dest.type = src.type;
        dest.item_id = src.item_id;
        dest.item_num = src.item_num;
        dest.vote_num = src.vote_num;
    }
    
    /// <summary>
    /// Each of the six fields follows the zero-is-unset rule: dest.vote_num 4 with src.vote_num 0
    /// stays 4.
    /// </summary>
    public static void Merge(VoteRecordInfo dest, VoteRecordInfo src)
    {
        if (src.player_id != 0)
        {
            dest.player_id = src.player_id;
        }
        if (src.player_name != "")
        {
            dest.player_name = src.player_name;
        }
        if (src.type != 0)
        {
            dest.type = src.type;
        }
        if (src.item_id != 0)
        {
            dest.item_id = src.item_id;
        }
        if (src.item_num != 0)
        {
            dest.item_num = src.item_num;
        }
        if (src.vote_num != 0)
        {
            dest.vote_num = src.vote_num;
        }
    }
    
}
}

namespace game_common.net_msg
{
public class MsgShowVoteRecordsResponseHelper
{
    public static void Copy(MsgShowVoteRecordsResponse dest, MsgShowVoteRecordsResponse src)
    {
        dest.result = src.result;
        dest.vote_record_list.Clear();
        foreach (VoteRecordInfo tempVoteRecordInfo in src.vote_record_list)
        {
            VoteRecordInfo newVoteRecordInfo = new VoteRecordInfo();
            VoteRecordInfoHelper.Copy(newVoteRecordInfo, tempVoteRecordInfo);
            dest.vote_record_list.Add(newVoteRecordInfo);
        }        
    }
    
    public static void Merge(MsgShowVoteRecordsResponse dest, MsgShowVoteRecordsResponse src)
    {
        if (src.result != 0)
        {
            dest.result = src.result;
        }
        // The record list is replaced, not combined. Each record is rebuilt through
        // VoteRecordInfoHelper.Copy, so every new entry takes all six fields from src, zeros
        // included.
        dest.vote_record_list.Clear();
        foreach (VoteRecordInfo tempVoteRecordInfo in src.vote_record_list)
        {
            VoteRecordInfo newVoteRecordInfo = new VoteRecordInfo();
            VoteRecordInfoHelper.Copy(newVoteRecordInfo, tempVoteRecordInfo);
            dest.vote_record_list.Add(newVoteRecordInfo);
        }        
    }
    
}
}
