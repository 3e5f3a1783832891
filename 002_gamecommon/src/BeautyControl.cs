/*
 * Keeps a static, oldest-first list of cached competitor images and deletes the oldest fifty
 * whenever that list grows past 150 entries. Init reads the build version, makes sure the upload
 * folder exists and hooks the event and SDK callbacks for the photo flow. In that flow, a taken
 * photo or a picked image is compressed to 370x480, the compressed file is fitted to that size and
 * its bytes go to BeautyModel as upload data. BeginRequest and Update fetch the competitor list in
 * 30-entry pages, at most one page per 0.2 seconds after the first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using game_common.net_msg;
using UnityEngine;


public class BeautyControl : ControlBase
{
    private BeautyModel _model;
    /// <summary>
    /// Paths are kept in creation-time order from startup, followed by later AddImage calls, so
    /// index 0 is the oldest file.
    /// </summary>
    public static List<string> _imgNameList = new List<string>();
    private List<int> versionList;

    //开始游戏时，加载内部文件
    public static void OnGameStartup()
    {
        List<FileInfo> arrPath = null;
        if (Directory.Exists(BeautyUtil.BeautyImgSavePath))
        {
            var dir = new DirectoryInfo(BeautyUtil.BeautyImgSavePath);
            //获取文件夹下所有文件信息
            var fileArray = dir.GetFiles();
            arrPath = new List<FileInfo>(fileArray);
            arrPath.Sort(delegate(FileInfo fi0, FileInfo fi1)
            {
                return fi0.CreationTime.CompareTo(fi1.CreationTime);
            });
        }
        if (arrPath != null)
        {
            for (int i = 0; i < arrPath.Count; i++)
            {
                _imgNameList.Add(arrPath[i].FullName);
            }
        }
        RemoveImgFiles();
    }

    private const int MAX_BEATY_COUNT = 150;

    private static void RemoveImgFiles()
    {
        // One call removes a single batch: at 151 entries the first 50 files are deleted and 101
        // remain. Trimming only happens above 150, so 50 entries always exist.
        if (_imgNameList.Count > MAX_BEATY_COUNT)
        {
            for (int i = 0; i < 50; i++)
            {
                var path = _imgNameList[i];
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            _imgNameList.RemoveRange(0, 50);
        }
    }

    /// <summary>
    /// A new image is appended as the newest, and the cache is trimmed at once if it is now over
    /// 150.
    /// </summary>
    public static void AddImage(string path)
    {
        _imgNameList.Add(path);
        RemoveImgFiles();
    }

    public override void Init()
    {
        base.Init();
        LoadVer(out versionList);

        _model = ModelManager.Get<BeautyModel>();
        EventManager.Regist(EventEnum.OnSingSaveFileReturn, OnSingFileSaved);

        if (!Directory.Exists(BeautyUtil.OutputFilePath))
        {
            Directory.CreateDirectory(BeautyUtil.OutputFilePath);
        }

        EventManager.Regist(EventEnum.OnImgSelectReturn, OnSelectImgReturn);

        SDK.Regist(SDKEnum.OnTakePhotoReturn, OnTakePhotoReturn);
        SDK.Regist(SDKEnum.OnImgScaleCompressReturn, OnImgCompressReturn);
    }

    public static void LoadVer(out List<int> versionList)
    {
        versionList = new List<int>();

        var res = Resources.Load("version", typeof(TextAsset)) as TextAsset;
        if (res == null)
        {
            versionList = null;
            return;
        }
        string[] ss = res.text.Split('\n');
        if (ss.Length < 3)
        {
            versionList = null;
            return;
        }
        string[] vs = ss[1].Split('.');
        if (vs.Length < 4)
        {
            versionList = null;
            return;
        }
        versionList.Clear();
        for (int i = 0; i < vs.Length; i++)
        {
            versionList.Add(StringUtil.Str2Int(vs[i]));
        }
    }

    /// <summary>
    /// 只有1.3.21以上才能使用拍照功能
    /// </summary>
    /// <returns></returns>
    public bool CanUsePhoto()
    {
        // Exactly four parts are required, so a five-part version also disables photos.
        if (versionList == null || versionList.Count != 4)
        {
            return false;
        }

        // The first three parts are compared in order: 1.3.21 and 2.0.0 pass, 1.3.20 and 1.2.99
        // fail.
        return versionList[0] > 1 || (versionList[0] == 1 && (versionList[1] > 3 || (versionList[1] == 3 && versionList[2] >= 21)));
    }

    void OnTakePhotoReturn(string path)
    {
        // The SDK callback is shared, so only photos taken for the beauty context are compressed.
        if (PhotoUtil.takeContext != PhotoContext.Beauty)
        {
            return;
        }
        PhotoUtil.CompressImgByScale(path, BeautyUtil.BeautyCompressImgSavePath, PhotoContext.Beauty, 370, 480);
    }
    void OnImgCompressReturn(string path)
    {
        if (PhotoUtil.compressContext != PhotoContext.Beauty)
        {
            return;
        }
        if (File.Exists(path))
        {
            byte[] webStream = File.ReadAllBytes(path);
            // FixImage fits the bytes to 370x480 with a fixed fill colour. A null result stops the
            // upload.
            byte[] bytes = CropTextureFromBytes(webStream);
            if (bytes == null)
            {
                Debug.LogError("文件出错 + " + path);
                return;
            }
            _model.AddSelfUploadData(bytes, "");
        }
        else
        {
            Log.LogError("找不到文件" + path);
        }
    }

    byte[] CropTextureFromBytes(byte[] bytes)
    {
        return PhotoUtil.FixImage(bytes, 370, 480, new Color(0x53 / 255f, 0x6F / 255f, 0x6F / 255f, 1f));
    }

    void OnSingFileSaved(object obj)
    {
        if (RecordUtility.type == SpecialActivityType.Beauty)
        {
            _model.recordState = SingRecordState.recorded;
            RecordUtility.EndSaving();
        }
    }

    void OnAmrDataReturn(string receiveData)
    {
        if (RecordUtility.type == SpecialActivityType.Beauty)
        {
            _model.recordState = SingRecordState.recorded;
            RecordUtility.SetWebVoiceData(SpecialActivityType.Beauty, receiveData);
            RecordUtility.EndSaving();
        }
    }

    bool receiveCropReturn = false;

    void OnSelectImgReturn(object obj)
    {
        object[] ret = obj as object[];
        // The payload is expected to be object[] { PhotoContext, string[] }, and only the first
        // selected path is compressed.
        PhotoContext context = (PhotoContext)ret[0];
        string[] paths = (string[])ret[1];

        if (context == PhotoContext.Beauty)
        {
            receiveCropReturn = true;
            SDK.CompressImgByScale(paths[0], BeautyUtil.BeautyCompressImgSavePath, 370, 480, 100);
        }
    }

    public void TakePhoto()
    {
        receiveCropReturn = true;
        PhotoUtil.TakePhoto(string.Format("{0}{1}{2}", BeautyUtil.BeautyImgSavePath, BeautyUtil.PhotoName, ".jpg"), PhotoContext.Beauty);
    }

    public void SelectImgFromPhoto()
    {
        receiveCropReturn = true;
        PhotoUtil.SelectPhoto(PhotoContext.Beauty, 1);
    }

    private int beginIndex = 1;
    private float timeScap = 0.2f;
    private int totalCount;

    /// <summary>
    /// Sends the first page now and leaves the rest to Update. With a total of 75 the requests
    /// cover 1-30, then 31-60 and 61-75, after which beginIndex is 91 and paging stops.
    /// </summary>
    public void BeginRequest(int total)
    {
        totalCount = total;
        beginIndex = 1;
        _model.MsgBeautyShowCompetitorListRequest(beginIndex, Mathf.Min(beginIndex + pageGap, totalCount));
        beginIndex += 30;
    }

    /// <summary>
    /// An inclusive end of start + 29 gives 30 entries per page, matching the step of 30.
    /// </summary>
    private const int pageGap = 29;
    private float time;

    public override void Update()
    {
        // Before BeginRequest totalCount is 0, so nothing is sent. The timer resets to 0 instead
        // of carrying the excess, so gaps are at least 0.2 seconds.
        if (beginIndex <= totalCount)
        {
            time += Time.deltaTime;
            if (time > timeScap)
            {
                time = 0;
                _model.MsgBeautyShowCompetitorListRequest(beginIndex, Mathf.Min(beginIndex + pageGap, totalCount));
                beginIndex += 30;
            }
        }
    }
}
