/*
 * Shared settings and helpers for the moments feature: sizes, file paths, link tags, and sets that
 * group the right-panel view types. It also provides a relative send-time formatter, a same-server
 * check, and a converter from a player entry to a moment item. The view-type sets drive
 * GetTabIndex, IsListView and IsMsgView. GetMomentSendTime reads the server clock and uses
 * localized words for the units.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;

public class MomentUtil
{
    public const int MomentOpenLevel      = 40;
    public const int MONMENT_CHAR_LIMIT   = 140;
    public const float HEAD_ICON_LEFT_POSX  = -216;
    public const float HEAD_ICON_RIGHT_POSX = 297;
    public const float ROLE_INFO_LINE_POSY = -89;
    public const int MAX_PHOTO_NUM = 3;
    /// <summary>
    /// Built on every read because the path includes the current player id.
    /// </summary>
    public static string MomentRecordPath
    {
        get { return string.Format("{0}{1}_momentRecord.amr", Define.PERSISTENT_DATA_PATH, RoleModel.PlayerId); }
    }
    public static string OutputFileName       = "compressImg";
    public static string PhotoSavePath        = Application.persistentDataPath + "/Moment/Local/";
    public static string PhotoName            = "temp";
    public static int BigImgMinSize          = 600;
    public static int RectImgSideLength      = 128;
    public static int RectQuality            = 80;
    public static string RectExName           = "_rect";
    public static string ImageExtension       = ".jpg";
    public static int CropSizeWidth = 300;
    public static int CropSizeHeight = 300;

    public static string BigHeadIconName = "headIconBig";
    public static string SmallHeadIconName = "headIconSmall";
    public static string MomentImgSavePath = Define.PERSISTENT_DATA_PATH + "Moment/";

    /// <summary>
    /// Comment counts above this start folded; see MomentItemData.ResetCommentState.
    /// </summary>
    public static int CommentHideLength = 6;
    public static string NameColor           = "096df6";

    public static int MomentRecordTime       = 15;
    public static string MomentTempPath      = string.Format("{0}temp/{1}", Define.PERSISTENT_DATA_PATH, "tempMomentRecord.wav");
    public static string MomentVoiceHead     = "Moment";

    public const int SelectType_IMG = 1;
    public const int SelectType_HEAD = 2;
    public const int SelectType_Beauty = 3;

    /// <summary>
    /// These tags are placed before "%" in rich-text link hrefs, so a link handler can tell the
    /// kinds of link apart.
    /// </summary>
    public const string MonmentPlayerTag = "playerId";
    public const string MomentLikeTag    = "momentLike";
    public const string MomentCommentTag    = "momentComment";
    public const string MomentContentTag    = "momentContent";
    public const int ThumbLength = 128;
    public static string MomentCompressImgSavePath = Application.persistentDataPath + "/Moment/Local/momentCompress.jpg";
    public static string MomentPhotoSavePath       = Application.persistentDataPath + "/Moment/Local/photoTemp.jpg";
    public static string MomentLocalSaveDir        = Application.persistentDataPath + "/Moment/Local/";

    public static int MomentSideLength             = 300;
    public static int MomentHeadLength             = 300;
    /// <summary>
    /// ListViewTypeSet and MsgViewTypeSet share no member, so a view is at most one of the two
    /// panel kinds. Publish and None are in neither set.
    /// </summary>
    public static HashSet<MomentRightViewType> ListViewTypeSet = new HashSet<MomentRightViewType>
    {
        MomentRightViewType.Idols,
        MomentRightViewType.Fans,
        MomentRightViewType.Notices,
    };

    public static HashSet<MomentRightViewType> MsgViewTypeSet = new HashSet<MomentRightViewType>
    {
        MomentRightViewType.FriendCricle,
        MomentRightViewType.Find,
        MomentRightViewType.Attention,
        MomentRightViewType.City,
        MomentRightViewType.Personal,
        MomentRightViewType.SingleNotice,
    };

    public static HashSet<MomentRightViewType> friendCricleTabSet = new HashSet<MomentRightViewType>()
    {
        MomentRightViewType.FriendCricle,
        MomentRightViewType.Personal,
        MomentRightViewType.Publish,
    };


    public static HashSet<MomentRightViewType> findTabSet = new HashSet<MomentRightViewType>()
    {
        MomentRightViewType.Find,
        MomentRightViewType.Attention,
        MomentRightViewType.Fans,
        MomentRightViewType.Idols,
        MomentRightViewType.Notices,
        MomentRightViewType.SingleNotice
    };

    public static HashSet<MomentRightViewType> cityTabSet = new HashSet<MomentRightViewType>()
    {
        MomentRightViewType.City,
    };

    /// <summary>
    /// The three tab sets share no member, so the check order does not change the result. A type in
    /// none of them, such as None, falls back to tab 0.
    /// </summary>
    public static int GetTabIndex(MomentRightViewType type)
    {
        if (friendCricleTabSet.Contains(type))
        {
            return 0;
        }
        else if (cityTabSet.Contains(type))
        {
            return 2;
        }
        else if (findTabSet.Contains(type))
        {
            return 1;
        }
        return 0;
    }

	public static bool IsListView(MomentRightViewType type)
	{
		return ListViewTypeSet.Contains(type);
	}

    //获取动态发布时间
    public static string GetMomentSendTime(uint sendTime)
    {
        // Zero means no time and gives an empty string.
        if (sendTime == 0)
            return string.Empty;
        DateTime cur = Util.GetServerDataTime();
        DateTime send = Util.ConvertDatetime(sendTime);
        // A send time ahead of the server clock gives a negative span, which falls into the first
        // branch.
        TimeSpan span = cur - send;
        if (span.TotalSeconds < 60)
        {
            return LanguageManager.GetWord(1001595);
        }
        else if (span.TotalMinutes < 60)
        {
            // Values are truncated: 90 seconds is 1.5 minutes and shows as 1.
            return (int)span.TotalMinutes + LanguageManager.GetWord(1001596);
        }
        else if (span.TotalHours < 24)
        {
            return (int)span.TotalHours + LanguageManager.GetWord(1001597);
        }
        else if (span.TotalDays < 30)
        {
            return (int)span.TotalDays + LanguageManager.GetWord(1001598);
        }
        else if (GetMonthOffset(cur, send) < 12)
        {
            return GetMonthOffset(cur, send) + LanguageManager.GetWord(1001599);
        }
        else
        {
            // This count also uses calendar years: a send in December read in January two years on
            // has a month offset of 13 and shows 2.
            return (cur.Year - send.Year) +LanguageManager.GetWord(1001600);
        }
    }

    private static int GetMonthOffset(DateTime d1, DateTime d2)
    {
        // Counts month boundaries crossed and ignores the day; two times in the same month give 0.
        return (d1.Year * 12 + d1.Month) - (d2.Year * 12 + d2.Month);
    }

    //是否是Msg右侧面板
    public static bool IsMsgView(MomentRightViewType type)
    {
        return MsgViewTypeSet.Contains(type);
    }

    //检查评论数是否有更新
    public static bool CheckCommentDataHasChange(MomentItemData data0, MomentItemData data1)
    {
        // Compares only whether comments exist and how many, so an edited comment with the same
        // total counts as no change.
        if (!data0.hasComments && !data1.hasComments)
            return false;
        if (data0.hasComments != data1.hasComments)
            return true;
        if (data0.momentData.comment_list.Count != data1.momentData.comment_list.Count)
            return true;
        return false;
    }

    public static int SortWithTime(MomentDataLink data0, MomentDataLink data1)
    {
        // The negated comparison puts the newest send time first.
        return -data0.sendTime.CompareTo(data1.sendTime);
    }

    public static MomentItemData PlayerData2MomentData(PlayerMomentData player)
    {
        MomentItemData data = new MomentItemData();
        game_common.net_msg.MomentsPerData momentData = new game_common.net_msg.MomentsPerData();
        momentData.player_id = player.playerId;
        momentData.career = player.career;
        momentData.player_model_id = player.playerModelId;
        momentData.player_name = player.playerName;
        // Uses the largest possible send time, later than any real one.
        momentData.send_time = uint.MaxValue;
        // Built from the player id, so the same player always maps to the same uid.
        momentData.uid = "player_playerId_" + player.playerId;
        data.momentData = momentData;
        data.popularity = player.popularity;
        data.momentData.server_id = player.serverId;
		//如果有头像并且没有被隐藏以及审核通过
		if (player.playerIcon != null 
			&& player.playerIcon.is_hide == 0 
			&& !string.IsNullOrEmpty(player.playerIcon.pic_url)
			&& player.playerIcon.state == 1)
		{
			// Only the thumbnail URL becomes the icon key; the full picture URL is only checked
			// for presence.
			data.momentData.icon_key = player.playerIcon.small_pic_url;
		}
		else
		{
			data.momentData.icon_key = string.Empty;
		}
        data.IsPlayerData = true;
        return data;
    }

    public static bool IsSameServer(uint server_id)
    {
        uint force_id = 0;
        if (!uint.TryParse(RoleControl.SelfData.SyncData.syncselfset.server_force_id, out force_id))
        {
            force_id = 0;
        }

        // Zero stands for no id, so an unparseable or zero setting matches no server, not even one
        // whose id is 0.
        return force_id != 0 && force_id == server_id;
    }

    public static MomentRightViewType GetMomentRightViewType(uint type)
    {
        // Server codes 0 to 5 map to the views below; any other value gives None.
        switch (type)
        {
            case 0:
                return MomentRightViewType.Personal;
            case 1:
                return MomentRightViewType.FriendCricle;
            case 2:
                return MomentRightViewType.Attention;
            case 3:
                return MomentRightViewType.Find;
            case 4:
                return MomentRightViewType.City;
            case 5:
                return MomentRightViewType.SingleNotice;
        }
        return MomentRightViewType.None;
    }
}
