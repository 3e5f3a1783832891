/*
 * Downloads the asset files that an incomplete install still lacks, in the background while the
 * game runs, and records each finished file so later launches skip it. Init compares the bundled
 * "fullfilelist" with the "filelistext" record in persistent storage to build the pending list.
 * Update then pops files from that list into coroutines (Load, LoadCo), which retry, check crc32
 * and hand the result to OnFileLoaded. OnFileLoaded writes the file, updates the counters shown by
 * WndHotUpdateExt and WndHotUpdateExtProgress, and flushes the record. Game events (role created,
 * level changed, scene loaded, missing asset) decide when loading runs, when force mode raises the
 * concurrency cap and when the detail window opens.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Text;

using UnityEngine;

using game_common.net_msg;


public class HotUpdateExtControl : ControlBase
{
    const int _tryLoadTimes = 5;
    /// <summary>
    /// These caps on downloads in flight come from constant config. _maxLoadCount starts at the
    /// normal cap and is switched to the force cap when force loading begins; because it is static,
    /// it keeps that value across instances.
    /// </summary>
    static int NORMAL_MAX_LOAD_COUNT = (int)ConfigManager.GetConfig<ConfigConstconfig>(52).ConstValue;
    static int FORCE_MAX_LOAD_COUNT = (int)ConfigManager.GetConfig<ConfigConstconfig>(53).ConstValue;
    static int _maxLoadCount = NORMAL_MAX_LOAD_COUNT;
    const float _tryTimeDelay = 0.5f;

    bool _isAllLoaded;
    public bool IsAllLoaded
    {
        get { return _isAllLoaded; }
        // Any assignment, true or false, releases the pending list, in-flight map, record buffer
        // and WWW pool. Update stops at the _isAllLoaded check, and LoadCo's pool pushes are
        // guarded against the null stack.
        set
        {
            _isAllLoaded = value;
            _loadingFilelistItemMap = null;
            _needLoadedFileInfoList = null;
            _sbFilielistExt = null;
            _w3Stack = null;
        }
    }
    /// <summary>
    /// Reports the _canLoad flag that Update checks before it starts a download, not whether a
    /// request is actually in flight.
    /// </summary>
    public bool IsLoading { get { return _canLoad; } }
    public bool IsForceLoad { get { return _isForceLoad; } }
    public int TotalBytes { get { return _totalBytes; } }
    public int LoadedBytes { get { return _loadedBytes; } }
    public int TotalCount { get { return _totalCount; } }
    public int LoadedCount { get { return _loadedCount; } }

    bool _canLoad;
    bool _isForceLoad;

    int _tmpLoadedBytes;
    /// <summary>
    /// Once 2 MiB (2097152 bytes) of successful downloads has piled up since the last save,
    /// filelistext is rewritten, so an interruption loses at most about that much of the record.
    /// </summary>
    int _byteSavaSize = 2 * 1024 * 1024;
    /// <summary>
    /// Holds paths taken from the pending list and not yet finished. Update adds them and
    /// OnFileLoaded removes them; retries keep the entry.
    /// </summary>
    Dictionary<string, FilelistItemInfo> _loadingFilelistItemMap = new Dictionary<string, FilelistItemInfo>();
    List<FilelistItemInfo> _needLoadedFileInfoList;
    /// <summary>
    /// Holds one "path\tsize\tcrc32\n" line for each file known to be on disk. SaveFilelistExt
    /// writes the whole buffer over filelistext.
    /// </summary>
    StringBuilder _sbFilielistExt = new StringBuilder();

    string _cdnUrl;
    int _forceLoadLevel = (int)ConfigManager.GetConfig<ConfigConstconfig>(51).ConstValue;
    /// <summary>
    /// Counts attempts, not files: it goes up at the start of every LoadCo attempt and down when
    /// that attempt ends, so a file waiting between retries frees its slot.
    /// </summary>
    int _loadingCount;
    int _totalBytes;
    int _loadedBytes;
    int _totalCount;
    int _loadedCount;

    Stack<WWW> _w3Stack = new Stack<WWW>();

    WndHotUpdateExt _wndHotUpdateExt;
    WndHotUpdateExtProgress _wndHotUpdateExtProgress;

    /// <summary>
    /// Failed files count toward completion in OnFileLoaded, but they are never added to
    /// _sbFilielistExt, so the next Init lists them as pending again.
    /// </summary>
    List<FilelistItemInfo> _loadFailedList = new List<FilelistItemInfo>();

    bool _showWndHotUpdateAfterSceneLoaded = false;
    int _lastLoadNetworkType = (int)NetworkReachability.ReachableViaCarrierDataNetwork;

    public override void Init()
    {
        base.Init();
        // A full package has every file already, so no list is built and no events are registered;
        // SetCanLoad also ignores calls in this case.
        if (Define._isFullPackage)
        {
            return;
        }

        _wndHotUpdateExt = ViewManager.Get<WndHotUpdateExt>();
        _wndHotUpdateExtProgress = ViewManager.Get<WndHotUpdateExtProgress>();
        _cdnUrl = Define._urlRoot;


        // A copy in persistent storage takes precedence over the one shipped in streaming assets.
        string fullfilelist_path = Define.PERSISTENT_DATA_PATH + "fullfilelist";
        AssetBundle ab = null;
        if (File.Exists(fullfilelist_path))
        {
            ab = AssetBundle.LoadFromFile(fullfilelist_path);
        }
        else
        {
            ab = AssetBundle.LoadFromFile(Define.STREAM_ASSETS_PATH + "fullfilelist");
        }
        string str = (ab.LoadAsset("fullfilelist") as TextAsset).text;
        _needLoadedFileInfoList = AssetInfo.TrimList(str);
        //通过crc32判断文件是否有变更，比较暴力


        Dictionary<string, FilelistItemInfo> allFileInfoMap = new Dictionary<string, FilelistItemInfo>();
        // Indexes the full list by path for the crc32 comparison below. Dictionary.Add throws if
        // the list holds the same path twice.
        for (int i = 0; i < _needLoadedFileInfoList.Count; i++)
        {
            FilelistItemInfo itemInfo = _needLoadedFileInfoList[i];
            allFileInfoMap.Add(itemInfo._path, itemInfo);
        }

        string filelistExtstr = "";
        string filelistExt_path = Define.PERSISTENT_DATA_PATH + "filelistext";
        if (File.Exists(filelistExt_path))
        {
            filelistExtstr = File.ReadAllText(filelistExt_path);
            List<FilelistItemInfo> filelistExtList = StringUtil.Str2FileInfoList(filelistExtstr);
            Dictionary<string, FilelistItemInfo> existItemMap = new Dictionary<string, FilelistItemInfo>();
            for (int i = 0; i < filelistExtList.Count; i++)
            {
                FilelistItemInfo itemInfo = filelistExtList[i];
                string path = itemInfo._path;
                // An entry counts as downloaded only if the path is still in the full list with an
                // equal crc32. Stale or removed entries are skipped, so they drop out of
                // filelistext on the next save.
                if (allFileInfoMap.ContainsKey(path) && allFileInfoMap[path]._crc32 == itemInfo._crc32)
                {
                    AssetInfo.UpdateFilelistItem(itemInfo);
                    existItemMap.Add(path, itemInfo);
                    _sbFilielistExt.AppendFormat("{0}\t{1}\t{2}\n", itemInfo._path, itemInfo._size, itemInfo._crc32);
                }
            }

            // Removes in place and advances i only when nothing was removed, so the element
            // shifted into slot i is checked too.
            for (int i = 0; i < _needLoadedFileInfoList.Count; )
            {
                FilelistItemInfo itemInfo = _needLoadedFileInfoList[i];
                if (existItemMap.ContainsKey(itemInfo._path))
                {
                    _needLoadedFileInfoList.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            _needLoadedFileInfoList.Capacity = _needLoadedFileInfoList.Count;
        }


        // Update takes files from the end of the list, so reversing makes downloads run in the
        // full list's original order.
        _needLoadedFileInfoList.Reverse();
        _totalCount = _needLoadedFileInfoList.Count;
        for (int i = 0; i < _needLoadedFileInfoList.Count; i++)
        {
            _totalBytes += _needLoadedFileInfoList[i]._size;
        }
        // With nothing to download, IsAllLoaded is set at once, which also releases the
        // collections.
        if (_needLoadedFileInfoList.Count == 0)
        {
            IsAllLoaded = true;
        }

        MsgRouter.instance.AddMsgListener<MsgConnectStateChange>(OnMsgConnectStateChange);
        EventManager.Regist(EventEnum.selfPlayerCreated, OnMainRoleCreate);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnMainRoleLevelChanged);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
        EventManager.Regist(EventEnum.OnEnterSameScene, OnEnterSameScene);
        EventManager.Regist(EventEnum.change2NotLoadedScene, ShowHotUpdateExtAfterSceneLoaded);

        EventManager.Regist(EventEnum.loadLackAsset, OnLoadLackAsset);
    }

    /// <summary>
    /// A missing asset always opens the detail window. Loading is started only if files remain and
    /// it is not already running.
    /// </summary>
    private void OnLoadLackAsset(object obj)
    {
        _wndHotUpdateExt.IsVisible = true;
        if (_loadedCount >= _totalCount)
        {
            return;
        }
        if (!IsLoading)
        {
            if ((int)NetworkReachability.ReachableViaCarrierDataNetwork == GetNetworkType())
            {
                SetCanLoad(true);
            }
        }
    }

    int GetNetworkType()
    {
        return (int)NetworkReachability.ReachableViaCarrierDataNetwork;
    }

    private void ShowHotUpdateExtAfterSceneLoaded(object obj)
    {
        _showWndHotUpdateAfterSceneLoaded = true;
    }

    private void OnEnterSameScene(object obj)
    {
        if (_loadedCount >= _totalCount)
        {
            return;
        }
        if (_showWndHotUpdateAfterSceneLoaded)
        {
            _showWndHotUpdateAfterSceneLoaded = false;
            _wndHotUpdateExt.IsVisible = true;
        }
    }

    private void OnMsgConnectStateChange(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        if ((int)NetworkReachability.ReachableViaCarrierDataNetwork != GetNetworkType()
            && (int)NetworkReachability.ReachableViaCarrierDataNetwork == _lastLoadNetworkType
            && _canLoad)
        {
            _canLoad = false;
        }
    }

    private void OnMainRoleLevelChanged(object obj)
    {
        int lastLevel = (int)obj;
        // obj carries the level as an int. Reaching the force level with files still outstanding
        // switches to force mode: the concurrency cap rises, the window opens, and WndHotUpdateExt
        // refuses to close.
        if (lastLevel >= _forceLoadLevel 
            && _totalCount != 0
            && _loadedCount < _totalCount)
        {
            _isForceLoad = true;
            _maxLoadCount = FORCE_MAX_LOAD_COUNT;

            _wndHotUpdateExt.IsVisible = true;

            if ((int)NetworkReachability.ReachableViaCarrierDataNetwork == GetNetworkType())
            {
                SetCanLoad(true);
            }
        }
    }

    private void OnMainRoleCreate(object obj)
    {
        // The small progress widget is shown only while files remain.
        if (_loadedCount < _totalCount)
        {
            _wndHotUpdateExtProgress.IsVisible = true;
        }
        // The role's current level can turn force mode on here as well, so a role already at the
        // level starts in force mode.
        if (RoleControl.MainRole.RoleBaseData.SyncData.player.level >= _forceLoadLevel 
            && _totalCount != 0 
            && _loadedCount <= _totalCount)
        {
            _isForceLoad = true;
            _maxLoadCount = FORCE_MAX_LOAD_COUNT;
        }
        if ((int)NetworkReachability.ReachableViaCarrierDataNetwork == GetNetworkType())
        {
            SetCanLoad(true);
        }
        else
        {
            SetCanLoad(false);
        }
    }

    /// <summary>
    /// A flag set by change2NotLoadedScene opens the window once after the next scene load, and in
    /// force mode the window reopens on every scene load. Both cases apply only while files remain.
    /// </summary>
    private void OnSceneLoaded(object obj)
    {
        if (_loadedCount >= _totalCount)
        {
            return;
        }
        if (_showWndHotUpdateAfterSceneLoaded)
        {
            _showWndHotUpdateAfterSceneLoaded = false;
            _wndHotUpdateExt.IsVisible = true;
        }
        if (_isForceLoad)
        {
            _wndHotUpdateExt.IsVisible = true;
        }
    }

    int GetLoadType(int level)
    {
        //0:不加载 1:加载 2:超急加载。
        int loadType = 0;
        if ((int)NetworkReachability.ReachableViaCarrierDataNetwork == GetNetworkType())
        {
            loadType = 1;
            int maxLevel = (int)ConfigManager.GetConfig<ConfigConstconfig>(51).ConstValue;
            if (level >= maxLevel)
            {
                loadType = 2;
            }
        }
        return loadType;
    }

    public override void Update()
    {
        base.Update();
        if (_canLoad)
        {
            if (_isAllLoaded)
            {
                SetCanLoad(false);
                _w3Stack = null;
                return;
            }
            // At most one download starts per frame, and only while fewer than _maxLoadCount
            // attempts are in flight. Popping from the end avoids shifting the list.
            if (_loadingCount < _maxLoadCount
                && _needLoadedFileInfoList != null
                && _needLoadedFileInfoList.Count != 0)
            {
                int lastIndex = _needLoadedFileInfoList.Count - 1;
                FilelistItemInfo itemInfo = _needLoadedFileInfoList[lastIndex];
                _needLoadedFileInfoList.RemoveAt(lastIndex);
                _loadingFilelistItemMap.Add(itemInfo._path, itemInfo);
                // Passes crc32 as the version query and 3 as the attempt budget.
                Load(itemInfo, itemInfo._crc32.ToString(), 3);
            }
        }
    }

    void Load(FilelistItemInfo fileItemInfo, string ver = null, int tryLoadTimes = 1)
    {
        // Runs on Main.Instance, because this control is not a MonoBehaviour and cannot start
        // coroutines itself.
        Main.Instance.StartCoroutine(LoadCo(fileItemInfo, ver, tryLoadTimes));
    }

    IEnumerator LoadCo(FilelistItemInfo fileInfo, string ver = null, int tryLoadTimes = 1)
    {
        // Worked budget from Update's 3: the first attempt leaves 2 and uses _cdnUrl; a retry with
        // 2 leaves 1 and uses _cdnUrl; a retry with 1 leaves 0 and uses Define._bakUrlRoot. A
        // failure there goes to OnFileLoaded as an error.
        tryLoadTimes--;
        _loadingCount++;
        string cdnUrl = _cdnUrl;
        if (tryLoadTimes == 0)
        {
            cdnUrl = Define._bakUrlRoot;
        }
        string url;
        if (ver != null)
        {
            url = string.Format("{0}{1}?v={2}", cdnUrl, fileInfo._path,ver);
        }
        else
        {
            url = string.Format("{0}{1}", cdnUrl, fileInfo._path);
        }
        WWW w3;
        // Reuses a WWW from the pool when one is available instead of creating a new one.
        if (_w3Stack.Count == 0)
        {
            w3 = new WWW(url);
        }
        else
        {
            w3 = _w3Stack.Pop();
            w3.InitWWW(url);
        }
        yield return w3;
        if (w3.error != null)
        {
            _loadingCount--;
            string errInfo = string.Format("{0},err: {1}", url, w3.error);
            Log.LogError(errInfo);
            // A retry replaces the crc32 query with Get01Timestamp(), so the new request URL
            // differs from the one that failed.
            if (tryLoadTimes > 0)
            {
                w3.Dispose();
                _w3Stack.Push(w3);

                yield return new WaitForSeconds(_tryTimeDelay);
                Load(fileInfo, Get01Timestamp().ToString(), tryLoadTimes);
            }
            else
            {
                OnFileLoaded(w3, fileInfo, errInfo);
                w3.Dispose();
                if (_w3Stack != null)
                {
                    _w3Stack.Push(w3);
                }
            }
            yield break;
        }
        // The downloaded bytes must match the crc32 in the list. A mismatch goes through the same
        // retry and backup path as a network error.
        long crc32 = CRC.Crc32.GetCrc32(w3.bytes);
        if (crc32 != fileInfo._crc32)
        {
            _loadingCount--;
            string errInfo = string.Format("文件:{0} crc32不一致!checkCrc32: {1},crc32: {2}", url,fileInfo._crc32,crc32);
            Log.LogError(errInfo);
            if (tryLoadTimes > 0)
            {
                w3.Dispose();
                _w3Stack.Push(w3);

                yield return new WaitForSeconds(_tryTimeDelay);
                Load(fileInfo, Get01Timestamp().ToString(), tryLoadTimes);
            }
            else
            {
                OnFileLoaded(w3, fileInfo, errInfo);
                w3.Dispose();
                if (_w3Stack != null)
                {
                    _w3Stack.Push(w3);
                }
            }
        }
        else
        {
            OnFileLoaded(w3, fileInfo, null);
            w3.Dispose();
            if (_w3Stack != null)
            {
                _w3Stack.Push(w3);
            }
            // On success the slot is freed only after OnFileLoaded has written the file.
            _loadingCount--;

        }
    }

    long Get01Timestamp()
    {
        return PluginsUtil.Get01Timestamp();
    }

    void OnFileLoaded(WWW w3, FilelistItemInfo fileInfo, string errInfo)
    {
        // Called once per file, on success or after the last failed attempt, so the path leaves
        // the in-flight map either way.
        _loadingFilelistItemMap.Remove(fileInfo._path);
        if (errInfo != null)
        {
            _loadFailedList.Add(fileInfo);
            APM.Send(APMCode.downloadFileInGameFailed_1100, errInfo);
        }
        else
        {
            //通过fullfileList判断要加载的文件列表
            //如果通过filelistext中的文件名判断是否加载完所有文件，可能会有遗漏（如果是覆盖文件的情况）
            string filePath = Define.PERSISTENT_DATA_PATH + fileInfo._path;

            // The file is written under the same relative path in persistent storage. A write
            // error is treated as a failed download.
            IOException ioException = FileIO.WriteAllBytes(filePath, w3.bytes);
            if (ioException != null)
            {
                _loadFailedList.Add(fileInfo);
                APM.Send(APMCode.downloadFileInGameFailed_1100, ioException.Message);
            }
            else
            {
                _loadedBytes += fileInfo._size;

                _loadedCount++;

                // The file is added to the record buffer only after a successful write, so
                // filelistext never lists a file that is not on disk.
                AssetInfo.UpdateFilelistItem(fileInfo);
                _tmpLoadedBytes += fileInfo._size;
                //加载完文件，需要记录filelistExt。
                _sbFilielistExt.AppendFormat("{0}\t{1}\t{2}\n", fileInfo._path, fileInfo._size, fileInfo._crc32);
                if (_tmpLoadedBytes >= _byteSavaSize)
                {
                    SaveFilelistExt();
                }
            }
        }

        // Counts failures as done. Example: with 10 total, 8 loaded plus 2 failed finishes the
        // run, the record is saved, and IsAllLoaded closes both windows on their next refresh.
        if (_loadedCount + _loadFailedList.Count >= _totalCount)
        {
            SaveFilelistExt();
            IsAllLoaded = true;
        }
    }

    void SaveFilelistExt()
    {
        _tmpLoadedBytes = 0;
        // Drops the final '\n', so "a\t10\t5\n" is saved as "a\t10\t5". An empty buffer writes an
        // empty file.
        string content = _sbFilielistExt.Length > 0 ? _sbFilielistExt.ToString(0,_sbFilielistExt.Length - 1) : "";
        FileIO.WriteAllText(Define.PERSISTENT_DATA_PATH + "filelistext", content);
    }

    public void SetCanLoad(bool canLoad)
    {
        if (Define._isFullPackage)
        {
            return;
        }
        _canLoad = canLoad;
        if (canLoad)
        {
            // The network type is recorded each time loading is enabled. The state-change event
            // lets WndHotUpdateExt relabel its pause/resume button.
            _lastLoadNetworkType = GetNetworkType();
        }
        EventManager.Send(EventEnum.onHotUpdateExtStateChanged);
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Switching roles pauses downloads. OnMainRoleCreate resumes them for the next role.
        SetCanLoad(false);
    }
}
