/*
 * Shared constants and helpers for the beauty contest: file paths for photos and recordings,
 * activity and template ids, size limits, and checks on a competitor's picture states and on
 * whether the player has joined.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;

/// <summary>
/// 颜值大赛常量类
/// </summary>
public class BeautyUtil
{
    public static string BeautyTempPath = string.Format("{0}temp/{1}", Define.PERSISTENT_DATA_PATH, "tempBeautyRecord.wav");
    public const string SingExtension = ".amr";
    public const int MaxVoiceLength = 15;
    public static string BeautyVoiceHead="beauty";
    public static int BeautyApplyActivityId = 38;
    public static int BeautyVoteAcitivityId = 39;
    public static int BeautyApplyTempateId = 82;
    public static int BeautyVoteTemplateId = 83;

    /// <summary>
    /// Upper bound on images in BeautyModel's upload list.
    /// </summary>
    public const int BeautyUploadCount = 3;

    /// <summary>
    /// 图片路径
    /// </summary>
    public static string OutputFilePath = Application.persistentDataPath + "/Beauty/Local/";

    /// <summary>
    /// 拍照保存的文件夹
    /// </summary>
    public static string PhotoSavePath = Application.persistentDataPath + "/Beauty/Local/";

    /// <summary>
    /// 拍照后保存的文件名
    /// </summary>
    public static string PhotoName = "temp";

    /// <summary>
    /// 颜值擂台照片保存文件夹
    /// </summary>
    public static string BeautyImgSavePath = Define.PERSISTENT_DATA_PATH + "Beauty/"; // 放置照片

    /// <summary>
    /// 颜值擂台临时照片保存路径
    /// </summary>
    public static string BeautyCompressImgSavePath = Application.persistentDataPath + "/Beauty/Local/beautyCompress.jpg";

    public const int BeautyImgCropWidth = 480;
    public const int BeautyImgWidth = 370;
    public const int BeautyImgHeight = 480;

    /// <summary>
    /// Built on each read from the current player id, e.g. player 1001 gives PERSISTENT_DATA_PATH
    /// followed by 1001_beautyRecord.amr.
    /// </summary>
    public static string BeautyRecordPath
    {
        get
        {
            return string.Format("{0}{1}_{2}{3}", Define.PERSISTENT_DATA_PATH, RoleModel.PlayerId, "beautyRecord", SingExtension);
        }
    }

    public static string GetBeautyCropImgPath()
    {
        return string.Format("{0}{1}{2}", OutputFilePath, MomentUtil.BigHeadIconName, MomentUtil.ImageExtension);
    }

    /// <summary>
    /// 是否已经报名
    /// </summary>
    public static bool hasJoin
    {
        get
        {
            // Joined only when the stored value is exactly 1.
            int intValue = CommonDataManager.Get(CommonDataEnum.BeautyJoinCompetition).int_value;
            return intValue == 1;
        }
    }

    public static bool CheckVoteStartState()
    {
        // Delegates to SingUtil with the vote activity and template ids.
        return SingUtil.CheckVoteStartState(BeautyVoteAcitivityId, BeautyVoteTemplateId);
    }

    /// <summary>
    /// 选手信息是否含有已审核的图片
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public static bool CheckBeautyHasImageCheck(BeautyCompetitorInfo info)
    {
        // Null info, a null list or an empty list all count as having no checked picture.
        if (info == null || info.picture_list == null || info.picture_list.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < info.picture_list.Count; i++)
        {
            // picture_state 1 is treated as checked; the first such picture returns true.
            if (info.picture_list[i].picture_state == 1) return true;
        }
        return false;
    }

    /// <summary>
    /// Expects info and its picture_list to be non-null, unlike CheckBeautyHasImageCheck.
    /// </summary>
    public static List<BeautyPicture> GetCheckedBeautyPics(BeautyCompetitorInfo info, bool containUncheck = false)
    {
        List<BeautyPicture> list = new List<BeautyPicture>();
        for (int i = 0; i < info.picture_list.Count; i++)
        {
            BeautyPicture picture = info.picture_list[i];
            // Pictures with an empty uid or the uid "-1" are skipped in both modes.
            if (string.IsNullOrEmpty(picture.picture_uid) || picture.picture_uid == "-1")
                continue;
            // E.g. uids a (state 1), -1 (state 1), b (state 0): the default returns [a], with
            // containUncheck [a, b]; other states never appear.
            if (picture.picture_state == 1)
            {
                list.Add(picture);
            }
            else if (containUncheck && picture.picture_state == 0)
                list.Add(picture);
        }
        return list;
    }
}
