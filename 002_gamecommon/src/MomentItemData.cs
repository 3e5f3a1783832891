/*
 * Wraps one moment received from the server and exposes its fields as properties. It also derives
 * display flags, a liked-by string with rich-text links, and the initial fold state of the
 * comments. The static helpers build link markup whose href is a tag and an id joined by "%", and
 * GetLikedString uses them for the like list. refCount starts at 1 in both constructors.
 */
using game_common.net_msg;
using System.Collections.Generic;
using System.Text;

//动态数据，服务端的这一条动态的本地数据
//在服务端返回时创建，缓存到客户端，有旧动态时会拷贝赋值并清理部分废弃数据
public class MomentItemData  
{
    //更新动态的时候维护写个值，如果refCount为0说明没有使用，需要进行Clear
    public int refCount;
    //记录本身的状态
    public MomentCommentState commentState;
    //动态数据
    public game_common.net_msg.MomentsPerData momentData;
    //不同的动态界面有部分是玩家自身数据，这个如果是true用于区分
    public bool                               IsPlayerData = false;

    public int popularity;
    public MomentItemData(game_common.net_msg.MomentsPerData data)
    {
        momentData = data;
        ResetCommentState();
        refCount = 1;
    }

    /// <summary>
    /// With CommentHideLength at 6, seven comments start folded and six or fewer start hidden; a
    /// null list also gives Hide.
    /// </summary>
    public void ResetCommentState()
    {
        if (momentData.comment_list != null && momentData.comment_list.Count > MomentUtil.CommentHideLength)
        {
            commentState = MomentCommentState.Fold; //收起
        }
        else
        {
            commentState = MomentCommentState.Hide; //隐藏
        }
    }

    /// <summary>
    /// Leaves momentData null, so it must be assigned before any property is read;
    /// PlayerData2MomentData does this.
    /// </summary>
    public MomentItemData()
    {
        refCount = 1;
    }

    public string uid
    {
        get { return momentData.uid; }
    }
    public uint playerId
    {
        get { return momentData.player_id; }
    }
    public string name
    {
        get { return momentData.player_name; }
    }
    public int level
    {
        get { return momentData.level; }
    }
    public int modelId
    {
        get { return momentData.player_model_id; }
    }
    public int career
    {
        get { return momentData.career; }
    }
    public uint sendTime
    {
        get { return momentData.send_time; }
    }
    public bool isSelf
    {
        get { return momentData.player_id == RoleModel.PlayerId; }
    }
    public string cityString
    {
        get
        {
            // An empty string means no location, and hasLoaction relies on that.
            if (momentData.city_info==null || momentData.city_info.city_des == "")
            {
                return "";
            }
            return momentData.city_info.province_des + "·" + momentData.city_info.city_des;
        }
    }
    public string sendTimeStr
    {
        get { return MomentUtil.GetMomentSendTime(sendTime); }
    }  

    public bool IsSameServer
    {
        get
        {
            uint force_id = 0;
            if (!uint.TryParse(RoleControl.SelfData.SyncData.syncselfset.server_force_id, out force_id))
            {
                force_id = 0;
            }

            // A server force id that is missing, unparseable or zero makes this false for every
            // moment.
            return force_id != 0 && force_id == momentData.server_id;
            
        }
    }

    public string content
    {
        get { return momentData.contents; }
    }
    public string headKey
    {
        get { return momentData.icon_key; }
    }
    public bool hasImage
    {
        get { return momentData.pic_data != null && momentData.pic_data.Count > 0; }
    }
    public bool hasHeadIcon
    {
        get { return !string.IsNullOrEmpty(headKey); }
    }
    /// <summary>
    /// True when anyone has liked the moment; CheckPlayerHasLiked answers for one given player.
    /// </summary>
    public bool isLiked
    {
        get { return momentData.like_list != null && momentData.like_list.Count > 0; }
    }
    public bool hasLoaction
    {
        get { return !string.IsNullOrEmpty(cityString); }
    }
    public bool hasComments
    {
        get { return momentData.comment_list != null && momentData.comment_list.Count > 0; }
    }
    public bool hasVoice
    {
        get { return momentData.voice_data != null && !string.IsNullOrEmpty(momentData.voice_data.voiceid); }
    }

    public List<CommentData> comments
    {
        get
        {
            return momentData.comment_list;
        }
    }

    public bool CheckPlayerHasLiked(uint playerId)
    {
        if (!isLiked)
            return false;
        // Entries with no like_player are skipped instead of being dereferenced.
        for (int i = 0; i < momentData.like_list.Count; i++)
        {
            if (momentData.like_list[i].like_player != null && momentData.like_list[i].like_player.player_id == playerId)
            {
                return true;
            }
        }
        return false;
    }

    public string GetLikedString()
    {
        List<LikeData> likeList = momentData.like_list;
        if (likeList == null) return string.Empty;
        StringBuilder builder = new StringBuilder();
        for (int i = 0; i < likeList.Count; i++)
        {
            if (likeList[i].like_player != null)
            {
                string tag = MomentUtil.MomentLikeTag;
                // Players on other servers get an empty tag, so their link href is just "%" and
                // the id.
                if (!MomentUtil.IsSameServer(likeList[i].like_player.server_id))
                {
                    tag = "";
                }
                builder.Append(GetLinkedNameText(tag, likeList[i].like_player.player_id, likeList[i].like_player.player_name, false));
                // The comma depends on list position, so it follows every entry except the list's
                // final one.
                if (i<likeList.Count-1)
                {
                    builder.Append(",");
                }
            }
        }
        return builder.ToString();
    }

    public void Clear()
    {
    }

    public void Copy(MomentItemData data)
    {
        data.commentState = commentState;
        momentData = data.momentData;
    }

    /// <summary>
    /// 用于富文本显示 点赞 评论 和发文者 
    /// </summary>
    /// <param name="tag"></param>
    /// <param name="playerId"></param>
    /// <param name="name"></param>
    /// <param name="add">评论链接:需要增加 "..."  点赞、发布动态链接不需要增加"..."</param>
    /// <returns></returns>
    public static string GetLinkedNameText(string tag,uint playerId, string name, bool add)
    {
        // For tag momentLike, id 42 and name X this gives <a
        // href=momentLike%42><color=#096df6>X</color></a>. When add is true, a colon is placed
        // after the name inside the color tag.
        if (add)
            return string.Format("<a href={0}%{1}><color=#{3}>{2}:</color></a>", tag, playerId, name, MomentUtil.NameColor);
        else 
        return string.Format("<a href={0}%{1}><color=#{3}>{2}</color></a>", tag, playerId, name, MomentUtil.NameColor);
      
    }

    public static string GetCommentString(string tag,int index, string content)
    {
        // Here a position index, not a player id, follows the "%" in the href.
        return string.Format("<a href={0}%{1}>{2}</a>", tag, index, content);
    }
}
