/*
 * Queues image downloads so that only one WWW request runs at a time, and serves files already
 * cached on disk at once instead of fetching them. LoadImg checks the cache first. It then merges
 * a request for the URL already in flight, or pushes the request onto a bounded wait list.
 * TryLoadNext always takes the newest waiting entry and runs DownLoadImage as a coroutine through
 * Main.Instance; that coroutine saves the bytes, clears the active entry and chains the next
 * download. Update has to be called every frame to drive the progress callbacks of the active
 * entry, and DownImgInfo carries one request's URL, cache path, WWW handle and callbacks.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ImgDownloadManager
{

    /// <summary>
    /// Created lazily on first access to Instance and reused after that.
    /// </summary>
    private static ImgDownloadManager _instance;
    public static ImgDownloadManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ImgDownloadManager();
            }
            return _instance;
        }
    }
    public static string ImgDownURL = "http://images.example/";
    const int DownListMaxLength = 20;
    const float UPDATE_PROCESS_TIME = 0.1f;
    /// <summary>
    /// Pending requests, with the oldest at index 0 and the newest at the end; _waitSet mirrors
    /// their URLs so duplicate checks skip a list scan.
    /// </summary>
    List<DownImgInfo> _waitList = new List<DownImgInfo>();
    HashSet<string> _waitSet = new HashSet<string>();
    /// <summary>
    /// The request whose download is running, or null when idle; TryLoadNext starts nothing while
    /// it is set.
    /// </summary>
    DownImgInfo _downingInfo;
    float _updateProcessTime = 0F;
    public bool isDownloading
    {
        get
        {
            return null != _downingInfo;
        }
    }

    /// <summary>
    /// Drops only a request that is still waiting; the active download is left to finish.
    /// </summary>
    public void RemoveUrl(string url)
    {
        if (_waitSet.Contains(url))
        {
            var info = _waitList.Find(info1 => info1.url == url);
            _waitList.Remove(info);
            _waitSet.Remove(url);
        }
    }

    public void LoadImg(DownImgInfo info)
    {
        if (string.IsNullOrEmpty(info.url)) return;

        // A true result means the cached file has already been delivered through
        // OnCompleteFromFile, so nothing is queued.
        if (CheckNeedDownload(info)) return;

        // A request for the URL already downloading is never queued again; a different object for
        // that URL is completed with the same bytes when the running download fires onLoaded.
        if (_downingInfo != null && info.url == _downingInfo.url)
        {
            if (info != _downingInfo)
            {
                _downingInfo.onLoaded += loaded => info.OnCompleteFromFile(loaded.bytes);
            }
            return;
        }

        if (_waitSet.Contains(info.url))
        {
            //防止重复
            _waitList.Remove(info);
        }
        else
        {
            _waitSet.Add(info.url);
        }

        // Adding again moves the request to the end of the list, where TryLoadNext picks first.
        _waitList.Add(info);

        // Overflow trims the five oldest entries: with 20 waiting, a 21st request leaves 16 in the
        // list.
        if (_waitList.Count > DownListMaxLength)
        {
            for (int i = 0; i < 5; ++i)
            {
                _waitSet.Remove(_waitList[i].url);
            }
            _waitList.RemoveRange(0, 5);
        }

        TryLoadNext();
    }

    void TryLoadNext()
    {
        if (_downingInfo != null) return;

        if (_waitList.Count <= 0) return;

        // The newest request goes first, so the image asked for most recently loads before older
        // ones.
        _downingInfo = _waitList[_waitList.Count - 1];
        _waitList.Remove(_downingInfo);
        _waitSet.Remove(_downingInfo.url);

        Main.Instance.StartCoroutine(DownLoadImage());
    }

    void Test()
    {
    }

    IEnumerator DownLoadImage()
    {
        // The WWW is handed to the request so that its process property can report live progress
        // while the coroutine waits.
        WWW w3 = new WWW(_downingInfo.url);
        _downingInfo.SetW3(w3);
        yield return w3;

        // On failure no completion callback runs and nothing is written, but the queue still moves
        // on below.
        if (w3.error != null)
        {
            Log.LogError(string.Format("download {0} failed reason {1}", _downingInfo.url, w3.error));
            w3.Dispose();
        }
        else
        {
            _downingInfo.OnCompleteFromWWW();

            if (!Directory.Exists(_downingInfo.saveDir))
            {
                Directory.CreateDirectory(_downingInfo.saveDir);
            }
            // An existing cached file is never overwritten; bytes stay null when the request had
            // no onLoaded listener, and then nothing is saved.
            if (!File.Exists(_downingInfo.localFilePath))
            {
                if (_downingInfo.bytes != null)
                {
                    File.WriteAllBytes(_downingInfo.localFilePath, _downingInfo.bytes);
                }
            }

            if (_downingInfo.type == ImgOptionType.GlobalImg)
            {
                BeautyControl.AddImage(_downingInfo.localFilePath);
            }
        }

        // Clearing the active entry before TryLoadNext is what lets the next request start; the
        // timer reset gives the next download a full 0.1 s before its first progress tick.
        _downingInfo = null;
        _updateProcessTime = UPDATE_PROCESS_TIME;

        TryLoadNext();
    }

    public bool CheckNeedDownload(DownImgInfo info)
    {
        if (string.IsNullOrEmpty(info.localFilePath)) return false;

        if (!File.Exists(info.localFilePath)) return false;

        var bytes = File.ReadAllBytes(info.localFilePath);
        info.OnCompleteFromFile(bytes);
        return true;
    }

    public void Update()
    {
        if (_downingInfo == null) return;

        // Unscaled time keeps progress ticking while the game's time scale is zero; the callback
        // fires at most about ten times a second.
        _updateProcessTime -= Time.unscaledDeltaTime;
        if (_updateProcessTime <= 0)
        {
            _updateProcessTime = UPDATE_PROCESS_TIME;
            _downingInfo.OnProgress();
        }
    }

    /// <summary>
    /// Builds the cache path by removing ImgDownURL from the URL, turning each '/' into '_', and
    /// prefixing saveDir with no separator, so saveDir must end with one. For ImgDownURL +
    /// "a/b.png" and saveDir "cache/", the result is "cache/a_b.png". An empty URL yields an empty
    /// string.
    /// </summary>
    public static string GetImgSavePath(string url, string saveDir)
    {
        if (string.IsNullOrEmpty(url)) return string.Empty;

        string res = url.Replace(ImgDownURL, "");
        res = res.Replace("/", "_");
        res = string.Format("{0}{1}", saveDir, res);

        return res;
    }
}

public class DownImgInfo
{
    public static DownImgInfo Get(string saveDir, string url)
    {
        // saveDir is set before url because the url setter builds localFilePath from saveDir at
        // that moment; in the other order the path would lack the directory.
        var res = new DownImgInfo();
        res.saveDir = saveDir;
        res.url = url;
        return res;
    }

    public ImgOptionType type;
    private WWW _w3;
    public void SetW3(WWW w3)
    {
        this._w3 = w3;
    }

    private byte[] _bytes;
    public byte[] bytes
    {
        get { return _bytes; }
    }

    private string _url;
    public string url
    {
        get
        {
            return _url;
        }
        set
        {
            // Setting the same URL again skips rebuilding the path.
            if (_url == value) return;
            _url = value;
            localFilePath = ImgDownloadManager.GetImgSavePath(_url, saveDir);
        }
    }

    private bool _isDone = false;
    public bool isDone
    {
        get { return _isDone; }
    }

    public string saveDir = null;
    public string localFilePath;
    public System.Action<float> onProgress = null;
    public System.Action<DownImgInfo> onProgessWithData = null;
    public System.Action<DownImgInfo> onLoaded = null;
    /// <summary>
    /// Reports 1 once complete, the WWW's own progress while downloading, and 0 otherwise.
    /// </summary>
    public float process
    {
        get
        {
            if (isDone) return 1f;
            if (_w3 != null)
            {
                return _w3.progress;
            }
            return 0f;
        }
    }

    public void OnCompleteFromWWW()
    {
        // Marking the request done first makes the final OnProgress report 1; the progress
        // listeners are then dropped so later Update ticks cannot call them.
        _isDone = true;
        OnProgress();
        onProgress = null;
        onProgessWithData = null;

        // The bytes are kept and the WWW disposed only when a load listener exists.
        if (_w3 != null && _w3.bytes != null && onLoaded != null)
        {
            _bytes = _w3.bytes;
            onLoaded(this);
            ClearW3();
        }
    }

    public void OnProgress()
    {
        if (onProgress != null)
        {
            onProgress(process);
        }
        if (onProgessWithData != null)
        {
            onProgessWithData(this);
        }
    }

    /// <summary>
    /// Serves both cached files and requests merged onto a running download; it clears onProgress
    /// but keeps onProgessWithData.
    /// </summary>
    public void OnCompleteFromFile(byte[] bytes)
    {
        _isDone = true;
        OnProgress();
        onProgress = null;

        if (onLoaded != null && bytes != null)
        {
            _bytes = bytes;
            onLoaded(this);
            ClearW3();
        }
    }

    private void ClearW3()
    {
        if (_w3 != null)
        {
            _w3.Dispose();
            _w3 = null;
        }
    }
}
