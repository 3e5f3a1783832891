/*
 * Manages cached sing recordings stored as .amr files under SingUtil.SingDownloadDir. A static
 * path list, oldest first, is trimmed by deleting files from its front. PlaySing plays a cached
 * file or fetches it through HttpManager, one download at a time with only the latest waiting id
 * kept. The instance side updates SingModel's record state on save events. It also pages
 * competitor-list requests in chunks of 30, spaced out in Update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class SingControl : ControlBase
{
    /// <summary>
    /// Caps the number of cached files and also serves as the page stride in BeginRequest and
    /// Update.
    /// </summary>
    private const int MAX_SING_COUNT = 30;
    /// <summary>
    /// Added to a page's first index to get its last, so each page spans 30 indexes.
    /// </summary>
    private const int pageGap = 29;
    public static List<string> _singNameList = new List<string>();

    public static string LoadingVoiceId;
    public static string WaitToListenVoiceId;

    private SingModel _model;
    private static string localArmDataStr;
    private int totalCount;
    private int beginIndex = 1;
    private float timeScap = 0.2f;
    private float time;

    public static void DeleteLocalVoiceData()
    {
        //清除多余音频文件
        while (_singNameList.Count >= MAX_SING_COUNT)
        {
            string tempSong = _singNameList[0];
            if (File.Exists(tempSong))
            {
                File.Delete(tempSong);
            }
            _singNameList.RemoveAt(0);
        }
    }

    public static void DeleteLocalSing()
    {
        RecordUtility.DeleteLocalSong(SingUtil.SingRecordPath, SpecialActivityType.Sing);
        ModelManager.Get<SingModel>().recordState = SingRecordState.noRecord;
    }

    public static void OnGameStartup()
    {
        List<FileInfo> list = null;
        if (Directory.Exists(SingUtil.SingDownloadDir))
        {
            DirectoryInfo di = new DirectoryInfo(SingUtil.SingDownloadDir);
            FileInfo[] files = di.GetFiles();
            list = new List<FileInfo>(files);
            // Sorted oldest first by creation time, so removal from index 0 deletes the oldest
            // file.
            list.Sort((FileInfo fi0, FileInfo fi1) => { return fi0.CreationTime.CompareTo(fi1.CreationTime); });
        }

        if (list != null)
        {
            int i = 0;
            for (; i < list.Count; i++)
            {
                _singNameList.Add(list[i].FullName);
            }
        }

        // Uses > here, so up to 30 of the newest files survive startup.
        while (_singNameList.Count > MAX_SING_COUNT)
        {
            string tempSong = _singNameList[0];
            if (File.Exists(tempSong))
            {
                File.Delete(tempSong);
            }
            _singNameList.RemoveAt(0);
        }

        // The local recording is cleared at every startup and the model is reset to noRecord.
        DeleteLocalSing();
    }

    public static void StopPlayingSong()
    {
        SDK.StopSound();
    }

    /// <summary>
    /// 播放缓存唱歌
    /// </summary>
    /// <param name="voiceId"></param>
    public static void PlaySing(string voiceId, Func<bool> callback)
    {
        SDK.StopSound();
        if (!IsValidVoiceId(voiceId))
        {
            Log.LogError("invalid voice id " + voiceId);
            return;
        }
        string temp = voiceId + ".amr";
        string path = string.Format("{0}/{1}", SingUtil.SingDownloadDir, temp);
        if (File.Exists(path))
        {
            bool success = false;
            // On a cache hit, the callback decides whether to play. A null callback means nothing
            // plays.
            if (callback != null)
                success = callback();
            if (success)
                SDK.PlaySound(path);
            return;
        }

        //从服务器下载
        TryDownloadSing(voiceId, (string id, byte[] singData) =>
        {
            // Uses the id handed back by the download, which can be a later queued id rather than
            // voiceId.
            string singPath = string.Format("{0}{1}{2}", SingUtil.SingDownloadDir, id, ".amr");

            if (!File.Exists(singPath))
            {
                Log.LogError("sing path  " + singPath + "不存在");
                DeleteLocalVoiceData();
                _singNameList.Add(singPath);
                File.WriteAllBytes(singPath, singData);
            }

            bool success = false;
            if (callback != null)
                success = callback();
            if (success)
                SDK.PlaySound(singPath);
        });
    }

    private static bool IsValidVoiceId(string voiceId)
    {
        // Null or empty ids pass. Any other id passes only if it contains no invalid file-name
        // characters.
        return string.IsNullOrEmpty(voiceId) || voiceId.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
    }

    private static void TryDownloadSing(string voiceId, Action<string, byte[]> callback)
    {
        if (!IsValidVoiceId(voiceId))
        {
            Log.LogError("invalid voice id " + voiceId);
            return;
        }

        // Only one download runs at a time. A different id requested meanwhile overwrites
        // WaitToListenVoiceId, so only the latest waiting id is kept.
        if (!string.IsNullOrEmpty(LoadingVoiceId))
        {
            if (voiceId != LoadingVoiceId)
                WaitToListenVoiceId = voiceId;
            return;
        }

        LoadingVoiceId = voiceId;

        Main.Instance.StartCoroutine(HttpManager.Instance.GetVoice(voiceId, (byte[] bytes) =>
        {
            // Cleared first so the queued download below is not treated as still busy.
            LoadingVoiceId = string.Empty;
            string singPath = string.Format("{0}{1}{2}", SingUtil.SingDownloadDir, voiceId, ".amr");

            // The cache is trimmed to make room before the new path is recorded and the file is
            // written.
            DeleteLocalVoiceData();
            _singNameList.Add(singPath);

            if (!Directory.Exists(SingUtil.SingDownloadDir))
            {
                Directory.CreateDirectory(SingUtil.SingDownloadDir);
            }
            File.WriteAllBytes(singPath, bytes);

            if (string.IsNullOrEmpty(WaitToListenVoiceId))
            {
                if (callback != null)
                    callback(voiceId, bytes);
            }
            else
            {
                // A queued id replaces this one. Its download starts with the same callback, which
                // later receives the queued id and its bytes.
                string tempId = WaitToListenVoiceId;
                WaitToListenVoiceId = string.Empty;
                TryDownloadSing(tempId, callback);
            }
        }));
    }

    public override void Init()
    {
        base.Init();

        _model = ModelManager.Get<SingModel>();

        // The local recording is also deleted when onMainDestroy is raised.
        EventManager.Regist(EventEnum.onMainDestroy, (System.Object obj) => { DeleteLocalSing(); });

        EventManager.Regist(EventEnum.OnSingSaveFileReturn, OnSingFileSaved);
    }

    private void OnAmrDataReturn(string receiveData)
    {
        // Acts only while a sing recording is being saved: it stores the web voice data, ends
        // saving and marks the model recorded.
        if (RecordUtility.type == SpecialActivityType.Sing)
        {
            RecordUtility.SetWebVoiceData(SpecialActivityType.Sing, receiveData);
            RecordUtility.EndSaving();
            _model.recordState = SingRecordState.recorded;
        }
    }

    private void OnSingFileSaved(System.Object obj)
    {
        if (RecordUtility.type == SpecialActivityType.Sing)
        {
            _model.recordState = SingRecordState.recorded;
            RecordUtility.EndSaving();
        }
    }

    public void BeginRequest(int total)
    {
        totalCount = total;
        beginIndex = 1;

        // The first page goes out at once. For example, total 75 gives 1..30 here, and Update then
        // sends 31..60 and 61..75, stopping once beginIndex reaches 91.
        _model.MsgShowCompetitorListRequest(beginIndex, Mathf.Min(beginIndex + pageGap, totalCount));
        beginIndex += MAX_SING_COUNT;
    }

    public override void Update()
    {
        // Runs only while pages remain, and before BeginRequest totalCount is 0. Frame time
        // accumulates, and one page is sent each time it passes timeScap.
        if (beginIndex <= totalCount)
        {
            time += Time.deltaTime;
            if (time > timeScap)
            {
                time = 0;
                _model.MsgShowCompetitorListRequest(beginIndex, Mathf.Min(beginIndex + pageGap, totalCount));
                beginIndex += MAX_SING_COUNT;
            }
        }
    }
}
