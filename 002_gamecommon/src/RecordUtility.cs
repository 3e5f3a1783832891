/*
 * Wraps Recording for the activity features: one recording at a time is started, stopped and
 * saved, and saved files are played, deleted or uploaded under an id built from the player and the
 * file content. A static isSaving flag set by StopAndSaveRecord blocks Start until EndSaving
 * clears it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;


public class RecordUtility
{
    /// <summary>
    /// Type of the most recent Start, shown in the error log when a start is refused.
    /// </summary>
    public static SpecialActivityType type = SpecialActivityType.None;
    private static bool isSaving = false;
    private static Dictionary<SpecialActivityType, string> webLocalSongStrCache = new Dictionary<SpecialActivityType, string>();
    /// <summary>
    /// Refused while a save is pending; the previous type is kept.
    /// </summary>
    public static void Start(int time, SpecialActivityType newtype)
    {
        if (isSaving == true)
        {
            Log.LogError("正在录制 " + type.ToString());
            return;
        }
        type = newtype;
        Recording.Start(time, true);
    }

    public static void StopAndSaveRecord(string tempPath, string desPath)
    {
        // Stays set until EndSaving, so callers must call EndSaving after the save or later starts
        // are refused.
        isSaving = true;
        Recording.End();
        Recording.SaveWav(tempPath, desPath);
    }

    /// <summary>
    /// 保存结束，解除锁定状态
    /// </summary>
    public static void EndSaving()
    {
        isSaving = false;
    }

    public static void Stop()
    {
        Recording.End();
    }

    public static void Reset()
    {
        Recording.End();
        Recording.Reset();
    }

    public static void Close()
    {
        Recording.Close();
    }

    /// <summary>
    /// 上传录音
    /// </summary>
    /// <param name="rType"></param>
    /// <param name="filePath"></param>
    public static void UploadRecord(SpecialActivityType rType, string filePath, Action<string> callback)
    {
        // A missing file shows tip 1000307 and nothing is read or sent.
        if (!HasRecord(rType, filePath))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000307));
            return;
        }
        byte[] file = File.ReadAllBytes(filePath);
        string voiceId = CreateVoiceId(file, rType);
        // Types other than Sing, Beauty and Moment get an empty id and are not uploaded.
        if (string.IsNullOrEmpty(voiceId))
        {
            Log.LogError("voiceId is empty  type=" + rType);
            return;
        }
        // The upload runs as a coroutine on Main.Instance; callback is passed on to PostSingVoice.
        Main.Instance.StartCoroutine(HttpManager.Instance.PostSingVoice(file, voiceId, callback));
    }

    /// <summary>
    /// 是否有录音文件
    /// </summary>
    /// <returns></returns>
    public static bool HasRecord(SpecialActivityType type, string filePath)
    {
        // Only the file's existence is checked; type plays no part.
        return File.Exists(filePath);
    }

    /// <summary>
    /// 保存缓存录音的文件名
    /// </summary>
    /// <param name="data"></param>
    public static void SetWebVoiceData(SpecialActivityType rType, string data)
    {
        webLocalSongStrCache[rType] = data;
    }

    /// <summary>
    /// 本地播放
    /// </summary>
    /// <param name="path"></param>
    public static void PlayLocal(string path, SpecialActivityType rType)
    {
        if (File.Exists(path))
        {
            SDK.PlaySound(path);
        }
    }

    /// <summary>
    /// 删除本地歌曲
    /// </summary>
    /// <param name="path"></param>
    /// <param name="type"></param>
    public static void DeleteLocalSong(string path, SpecialActivityType type)
    {
        if (File.Exists(path))
        {
            File.Delete(path);
        }
    }

    /// <summary>
    /// 录音id
    /// </summary>
    /// <returns></returns>
    private static string CreateVoiceId(byte[] data, SpecialActivityType rType)
    {
        // The id ends with the CRC-32 of the bytes, so the same content from the same player gives
        // the same id, e.g. sing_1001_<crc> for a Sing recording of player 1001.
        long crc = CRC.Crc32.GetCrc32(data);
        switch (rType)
        {
            case SpecialActivityType.Sing:
                return string.Format("{0}_{1}_{2}", "sing", RoleModel.PlayerId.ToString(), crc.ToString());
            case SpecialActivityType.Beauty:
                return string.Format("{0}_{1}_{2}", BeautyUtil.BeautyVoiceHead, RoleModel.PlayerId.ToString(), crc.ToString());
            case SpecialActivityType.Moment:
                return string.Format("{0}_{1}_{2}", MomentUtil.MomentVoiceHead, RoleModel.PlayerId.ToString(), crc.ToString());
        }
        return string.Empty;
    }
}
