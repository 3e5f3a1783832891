/*
 * Downloads images by URL and caches the resulting ImgData per URL for this loader's lifetime.
 * Concurrent requests for the same URL share one download. Load answers cache hits at once;
 * otherwise it queues the caller's callback and starts a download through ImgDownloadManager only
 * if none is pending for that URL. OnDownload moves the result into the cache and fires every
 * queued callback once. Destroy and DestroyAll release cached images.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// 网络图片下载器
/// </summary>
public class PictureLoader
{
	string _name;

    Dictionary <string, DownImgInfo> _loadingDict = new Dictionary<string, DownImgInfo>();
    Dictionary <string, ImgData> _imgDict = new Dictionary<string, ImgData>();
    /// <summary>
    /// A HashSet of callbacks means the same delegate registered twice for one URL is called only
    /// once.
    /// </summary>
    Dictionary<string, HashSet<Action<ImgData>>> _loadCallDict = new Dictionary<string, HashSet<Action<ImgData>>>();

	string _cacheDir;

    public string CacheDir
    {
        get {
            if (string.IsNullOrEmpty(_cacheDir))
            {
                // Built on first use and then kept. For a loader named "icons", the result is
                // persistentDataPath followed by "/icons/".
                _cacheDir = string.Format("{0}/{1}/", Application.persistentDataPath, _name);
            }
            return _cacheDir;
        }
    }

    public PictureLoader(string name)
    {
        _name = name;
    }
	
	/// <param name="onProgress"> 加载进度</param>
    public void Load(string url, Action<ImgData> onLoaded, Action<float> onProgress = null)
    {
        ImgData imgData;

        if (_imgDict.TryGetValue(url, out imgData))
        {
            if (null != onLoaded)
                onLoaded(imgData);
            return;
        }

        HashSet<Action<ImgData>> handleSet;
        if (!_loadCallDict.TryGetValue(url, out handleSet))
        {
            _loadCallDict[url] = handleSet = new HashSet<Action<ImgData>>();
        }
        // A null onLoaded still starts or joins the download, so the image can be warmed into the
        // cache without a listener.
        if( null != onLoaded )
            handleSet.Add(onLoaded);

        DownImgInfo downImgInfo;

        if (!_loadingDict.TryGetValue(url, out downImgInfo))
        {
            _loadingDict[url] = downImgInfo = DownImgInfo.Get(CacheDir, url);
            downImgInfo.onLoaded = OnDownload;
            // The first caller's onProgress is assigned here. Later callers for the same pending
            // URL are added with += below.
            downImgInfo.onProgress = onProgress;
            ImgDownloadManager.Instance.LoadImg(downImgInfo);
        }
        else
        {
            if (null != onProgress)
                downImgInfo.onProgress += onProgress;
        }
    }
    
	private void OnDownload(DownImgInfo downInfo)
    {
        ImgData imgData = ImgData.Get(downInfo);
        // The result is cached and the pending entry removed before the callbacks run. A Load
        // issued from inside a callback for this URL is therefore answered from the cache instead
        // of starting a new download.
        _imgDict[downInfo.url] = imgData;
        _loadingDict.Remove(downInfo.url);
        HashSet<Action<ImgData>> callSet;

        if (_loadCallDict.TryGetValue(downInfo.url, out callSet))
        {
            _loadCallDict.Remove(downInfo.url);
            foreach (var val in callSet)
            {
                val(imgData);
            }
        }

        // A null result is dropped after the callbacks have received it, so the next Load for this
        // URL downloads again.
        if (imgData == null)
        {
            _imgDict.Remove(downInfo.url);
        }
    }

    public void Destroy(string url)
    {
        ImgData imgData;
        if (_imgDict.TryGetValue(url, out imgData))
        {
            _imgDict.Remove(url);
            imgData.Clear();
        }
    }

    public void DestroyAll()
    {
        // Null entries are skipped before clearing. The dictionary is emptied only after the loop,
        // so it is not modified while being enumerated.
        foreach (var kvp in _imgDict)
        {
            if (null != kvp.Value)
                kvp.Value.Clear();
        }
        _imgDict.Clear();
    }
}
