/*
 * Runs the startup resource update as a chain of coroutine downloads, where each callback starts
 * the next stage: reviewinfo, then versioninfo, then the server version.txt. The version
 * comparison picks one of three outcomes: no update, a forced reinstall, or a hot update. For a
 * hot update, the local file list (shipped or persisted, merged with a partial-progress journal)
 * is diffed by CRC32 against the server lists, and changed files are fetched with at most
 * M_LOAD_THREAD requests in flight. Finished files are journaled to tmpfilelist.txt and
 * filelistext, so an interrupted run resumes without fetching them again. At the end, the server
 * lists and version.txt are persisted only if no base file failed; then either a restart prompt or
 * the caller's finish callback follows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.IO;

//热更主体部分
public class HotUpdate
{
    /// <summary>
    /// Result of the version comparison in OnServerVersionLoaded; it selects the branch that runs
    /// there and decides whether OnUpdateFinished persists anything.
    /// </summary>
    enum UpdateType
    {
        /// <summary>
        /// Versions match, or an iOS build with _isReviewVer set; the window completes without any
        /// download.
        /// </summary>
        noUpdate,
        /// <summary>
        /// Files are diffed against the server lists and the changed ones are downloaded.
        /// </summary>
        hotUpdate,
        /// <summary>
        /// The local least version is below the server's; nothing is downloaded and only a
        /// reinstall prompt is shown.
        /// </summary>
        forceUpdate,
    }

    //加载线程数
    int M_LOAD_THREAD = 5;

    //起始包类型(数据来自plugins)
    UpdateType _updateType;
    //加载完成
    Action _onFinishedCallback;



    //加载文件已完成/总计文件/字节数
    int _loadedCount = 0;
    /// <summary>
    /// Sum of body lengths of successful downloads. With _needLoadBytes it drives the KB text and
    /// progress ratio, e.g. 512000 of 2048000 bytes shows 500KB/2000KB and a ratio of 0.25.
    /// </summary>
    int _loadedBytes = 0;
    /// <summary>
    /// Total listed size of every queued file, summed in OnServerFilelistLoaded from both the
    /// server-list diff and the extension-list check.
    /// </summary>
    int _needLoadBytes = 0;

    /// <summary>
    /// Base chosen per language, or a local file URL in the editor. _urlRoot is built on it, and
    /// LoadCo and OnFileLoaded compare URLs against it to switch to, or recognise, the backup base.
    /// </summary>
    string _urlRootBase;
    //服务器文件根目录
    string _urlRoot;


    //是否体验渠道
    bool _isTrial;


    //版本信息表
    Dictionary<string, string> _verInfoMap;
    //整包标记
    HashSet<string> _fullPackageMap;


    //tmpfilelist文件内容
    StringBuilder _sbTmpFilelist;
    //filelistext文件内容
    StringBuilder _sbExtFilelist;

    //本地filelist信息
    Dictionary<string, FilelistItemInfo> _localFileInfoMap;
    //tmpfilelist 脏数据保存阈值
    int _tmpFileSaveBytes = 0;
    //filelistext 脏数据保存阈值
    int _extFileSaveBytes = 0;





    //服务器fullfilelist 信息
    Dictionary<string, FilelistItemInfo> _serverFullfileInfoMap;
    //服务器fullfilelist 文件内容
    byte[] _bsServerFullfilelist;

    //服务器评审vestfilelist信息
    Dictionary<string, FilelistItemInfo> _serverVestfileInfoMap;
    //服务器vestfilelist 文件内容
    byte[] _bsServerVestFilelist;

    //出现强更问题的包的新下载url
    Dictionary<string, string> _forceUrlMap;

    //评审信息表
    Dictionary<string, string> _reviewInfoMap;

    //服务器filelist信息
    Dictionary<string, FilelistItemInfo> _serverFileItemMap;
    //服务器filelist 文件内容
    byte[] _bsServerFilelist;


    //所有需要下载的文件列表
    Dictionary<string, FilelistItemInfo> _needLoadFileItemMap;
    //等待下载文件列表(所有需要下载文件,文件依次从列表中取出,下载完成后从列表中移除)
    Dictionary<string, FilelistItemInfo> _waitingLoadFileItemMap;

    //下载到plugins.ab 需要重启
    bool _needRestart;


    //热更下载中完成文件数量
    int _baseLoadedCount;
    //增量包下载中完成文件数量
    int _extLoadedCount;

    //热更下载中失败文件列表
    Dictionary<string, FilelistItemInfo> _baseLoadFailedMap;
    //增量包下载中失败文件列表
    Dictionary<string, FilelistItemInfo> _extLoadFailedMap;




    //tmpfilelist 路径
    string _tmpFilelistPath;
    //filelistext 路径
    string _extFilelistPath;



    /// <summary>
    /// Picks the base URL, rewrites the extension list in bundle mode, computes the package flag,
    /// attaches the update window and starts the chain by requesting reviewinfo.txt. It relies on
    /// _extFilelistPath and _fullPackageMap having been set by the constructor.
    /// </summary>
    public void Init(Action onFinishedCallback)
    {
        if (PluginsDefine._isEditor)
        {
            //编辑器模式始终使用test目录
            _urlRootBase = "file:///c:/cdn/";
        }
        else
        {
            if (PluginsDefineExt._language == Language.jianti)
            {
                _urlRootBase = "http://cdnres-cn.example/";
            }
            else if (PluginsDefineExt._language == Language.fanti)
            {
                _urlRootBase = "http://cdnres-tw.example/";
            }
            else if (PluginsDefineExt._language == Language.taiguo)
            {
                _urlRootBase = "todo";
            }
            else if (PluginsDefineExt._language == Language.hanguo)
            {
                _urlRootBase = "http://cdnres-kr.example/";
            }
            else if (PluginsDefineExt._language == Language.xinma)
            {
                _urlRootBase = "http://cdnres-en.example/";
            }
        }

        // Copied out for code outside this class; this class keeps using its private copy to build
        // and recognise backup-base URLs.
        PluginsDefineExt._urlRootBase = _urlRootBase;
        Debug.Log("_urlRootBase: " + _urlRootBase);

        //分包模式需要将更新后的平台提取到增量包中
        if (PluginsDefine._packageType == PluginsDefine.PackageType.PackageType_Bundle &&
            File.Exists(_extFilelistPath))
        {
            // In bundle mode with an existing filelistext, only entries absent from the shipped
            // filelist but present in the shipped fullfilelist with the same CRC32 survive. For
            // example, a path listed in fullfilelist with crc 100 and in filelistext with crc 100
            // is kept, while crc 99 drops it. Both shipped lists are loaded from StreamingAssets
            // bundles and unloaded right after parsing.
            AssetBundle ab = AssetBundle.LoadFromFile(PluginsDefine._streamingRoot + "filelist");
            TextAsset ta = ab.LoadAsset<TextAsset>("filelist");
            Dictionary<string, FilelistItemInfo> streaming_filelist_map = PluginsUtil.ParseFilelistMap(ta.text);
            ab.Unload(true);

            ab = AssetBundle.LoadFromFile(PluginsDefine._streamingRoot + "fullfilelist");
            ta = ab.LoadAsset<TextAsset>("fullfilelist");
            Dictionary<string, FilelistItemInfo> streaming_fullfilelist_map = PluginsUtil.ParseFilelistMap(ta.text);
            ab.Unload(true);

            List<FilelistItemInfo> ext_filelist = PluginsUtil.ParseFilelist(File.ReadAllText(_extFilelistPath));
            for (int i = 0; i < ext_filelist.Count; ++i)
            {
                FilelistItemInfo fii = ext_filelist[i];

                string path = fii._path;

                //过滤掉母包也具有的资源文件
                if (!streaming_filelist_map.ContainsKey(path) &&
                    streaming_fullfilelist_map.ContainsKey(path) && streaming_fullfilelist_map[path]._crc32 == fii._crc32)
                {
                    _sbExtFilelist.AppendFormat("{0}\t{1}\t{2}\n", path, fii._size, fii._crc32);
                }
            }

            ext_filelist = null;

            // Overwrites filelistext with the surviving entries, or deletes it if none survived. A
            // fresh builder is then created, so the extension journal used later starts empty.
            SaveExtFilelist();

            _sbExtFilelist = new StringBuilder();
        }

        _onFinishedCallback = onFinishedCallback;

        // Game id, platform id and channel joined by underscores. This is the lookup key into
        // versioninfo, reviewinfo and forceurlinfo, and into _fullPackageMap.
        PluginsDefineExt._packageFlag = string.Format("{0}_{1}_{2}", PluginsJavaHelper.GameId, PluginsJavaHelper.PlatformId, PluginsJavaHelper.ConstChannel);

        Debug.Log("packageFlag: " + PluginsDefineExt._packageFlag);

        // Flags listed in _fullPackageMap switch to full-package mode, where fullfilelist replaces
        // filelist and no extension-list check runs.
        if (_fullPackageMap.Contains(PluginsDefineExt._packageFlag))
        {
            PluginsDefineExt._isFullPackage = true;
            Debug.Log("重置isFullPackage: " + PluginsDefineExt._isFullPackage);
        }

        // The window must exist before any download, because every later callback reports status
        // through WndHotUpdate.Instance.
        Driver.Instance.gameObject.AddComponent<WndHotUpdate>();
        WndHotUpdate.Instance.SetTxt("版本检测");

        // LoadCo appends "?v=" and the timestamp to this URL; five attempts are allowed, the last
        // one against the backup base.
        Load(_urlRootBase + "reviewinfo/reviewinfo.txt?",
            OnReviewInfoLoaded,
            PluginsUtil.Get01Timestamp().ToString(), 5);

    }

    /// <summary>
    /// Third stage of the chain: fills _verInfoMap and calls Begin. On a failed download it only
    /// reports through APM.Send and returns, so the chain stops here.
    /// </summary>
    void OnVersionInfoLoaded(WWW w3, string url, string errInfo)
    {
        if (errInfo != null)
        {
            APM.Send(APMCode.downloadVersionFailed_1003, errInfo);
            return;
        }

        string text = w3.text;
        text = text.Replace("\r", "");
        // Carriage returns are stripped and blank lines dropped. Each remaining line must hold a
        // key and a value separated by a space, or split[1] throws. A key can list several flags
        // separated by commas, e.g. "a,b 1.2" maps both a and b to 1.2. A repeated flag is logged
        // and the later value wins.
        string[] lines = text.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        for (int j = 0; j < lines.Length; ++j)
        {
            string line = lines[j];
            string[] split = line.Split(' ');
            string key = split[0];
            string value = split[1];

            string[] packageFlags = key.Split(',');
            for (int i = 0; i < packageFlags.Length; ++i)
            {
                string packageFlag = packageFlags[i];
                if (_verInfoMap.ContainsKey(packageFlag))
                {
                    Debug.LogError("versioninfo包flag重复: " + packageFlag);
                }
                _verInfoMap[packageFlag] = value;
            }
        }

        Begin();
    }


    /// <summary>
    /// Builds _urlRoot from the platform name and a version folder, reads the local version texts,
    /// sets the local and current version globals, and requests the server version.txt.
    /// </summary>
    void Begin()
    {
        // The editor always uses the "_cn" folder and test builds use "_test" or "_trial_test";
        // only release builds look the folder up in _verInfoMap.
        if (PluginsDefine._isEditor)
        {
            _urlRoot = string.Format("{0}{1}_cn/", _urlRootBase, PluginsDefine._platformName);
        }
        else if (!PluginsDefineExt._isTest)
        {
            string ver = "";
            // Lookup order: Android builds with _isReviewVer use flag + "_review", else
            // "android_default_review"; trial builds use "trial"; all others use their own flag,
            // else "default", else an empty version, which yields a folder ending in a bare
            // underscore. The "android_default_review" and "trial" keys must exist when reached,
            // or the indexer throws.
            if (PluginsDefine._isAndroid && PluginsDefineExt._isReviewVer)
            {
                string reviewPackageFlag = PluginsDefineExt._packageFlag + "_review";
                if (_verInfoMap.ContainsKey(reviewPackageFlag))
                {
                    ver = _verInfoMap[reviewPackageFlag];
                }
                else
                {
                    ver = _verInfoMap["android_default_review"];
                }
            }
            else
            {
                if (_isTrial)
                {
                    ver = _verInfoMap["trial"];
                }
                else
                {
                    if (_verInfoMap.ContainsKey(PluginsDefineExt._packageFlag))
                    {
                        ver = _verInfoMap[PluginsDefineExt._packageFlag];
                    }
                    else if (_verInfoMap.ContainsKey("default"))
                    {
                        ver = _verInfoMap["default"];
                    }
                }
            }

            _urlRoot = string.Format("{0}{1}_{2}/", _urlRootBase, PluginsDefine._platformName, ver);
        }
        else
        {
            if (_isTrial)
            {
                _urlRoot = string.Format("{0}{1}_trial_test/", _urlRootBase, PluginsDefine._platformName);
            }
            else
            {
                _urlRoot = string.Format("{0}{1}_test/", _urlRootBase, PluginsDefine._platformName);
            }

        }

        PluginsDefineExt._urlRoot = _urlRoot;
        Debug.Log("_urlRoot: " + _urlRoot);

        //读取本地版本文件(resource可能是新包,可能是老包)
        //若resource是新包,直接使用
        //若resource是老包,read persistent.若不存在,使用老包;若存在,新旧包二选一.
        string staticVersionTxt = (Resources.Load("version") as TextAsset).text;
        // The persisted version.txt, written by OnUpdateFinished after a successful hot update, is
        // preferred; the text loaded from Resources is used only when that file does not exist.
        string persistentPath = PluginsDefine._persistentRoot + "version.txt";
        string persistentVersionTxt = null;
        if (File.Exists(persistentPath))
        {
            persistentVersionTxt = File.ReadAllText(persistentPath);
        }
        else
        {
            persistentVersionTxt = staticVersionTxt;
        }

        // _localVer takes the first line of the persisted text, or of the Resources text when no
        // file exists. _localLeastVer always takes the first line of the Resources text, so a
        // completed hot update never changes the least version read at start.
        string[] localStaticV = persistentVersionTxt.Split('\n');            
        string[] localPersistentV = staticVersionTxt.Split('\n');

        PluginsDefine._localVer = localStaticV[0];
        PluginsDefine._localLeastVer = localPersistentV[0];

        if (PluginsDefineExt._isFullPackage && PluginsDefineExt._packageFlag == "1512618210734860_382_0" && -1 == PluginsUtil.CompareVer(PluginsDefine._localLeastVer, "0.1.11.20"))
        {
            PluginsDefineExt._isFullPackage = false;
            Debug.Log("特殊包处理,_isFullPackage: " + PluginsDefineExt._isFullPackage);
        }

        //若是评审母包,需要特殊标记
        if (PluginsDefine._isAndroid && -1 == PluginsUtil.CompareVer(PluginsDefine._localLeastVer, "0.1.15.0"))
        {
            PluginsDefineExt._isVest = true;
        }

        //init时默认赋值为本地版本
        PluginsDefine._ver = PluginsDefine._localVer;
        // Current versions start at the local values, so noUpdate, forced update and a failed hot
        // update all keep them. Only OnUpdateFinished replaces them with the server values.
        PluginsDefine._leastVer = PluginsDefine._localLeastVer;
        APM.Inst.game_version = PluginsDefine._ver;

        Debug.Log("local version: " + PluginsDefine._localVer);
        Debug.Log("local least version: " + PluginsDefine._localLeastVer);

        Load(_urlRoot + "version.txt", OnServerVersionLoaded, PluginsUtil.Get01Timestamp().ToString(), 5);
    }

    /// <summary>
    /// The server version.txt must have at least two lines: the current version, then the least
    /// version. Two comparisons choose the update type, then one of three branches runs.
    /// </summary>
    void OnServerVersionLoaded(WWW w3, string url, string errInfo)
    {

        if (errInfo != null)
        {
            APM.Send(APMCode.downloadVersionFailed_1003, string.Format("{0}\n{1}", PluginsDefine._localVer, errInfo));
            return;
        }

        string txt = w3.text;
        string[] verAry = txt.Split('\n');

        PluginsDefine._serverVer = verAry[0];
        PluginsDefine._serverLeastVer = verAry[1];

        Debug.Log("server version: " + PluginsDefine._serverVer);
        Debug.Log("server least version: " + PluginsDefine._serverLeastVer);

        _updateType = UpdateType.noUpdate;

        int cmpRet = PluginsUtil.CompareVer(PluginsDefine._localLeastVer, PluginsDefine._serverLeastVer);

        //强更
        if (-1 == cmpRet)
        {
            _updateType = UpdateType.forceUpdate;
            if (PluginsDefine._isIos)
            {
                Load(_urlRootBase + "forceurlinfo/forceurlinfo.txt?",
                OnForceUpdateUrlLoaded,
                PluginsUtil.Get01Timestamp().ToString(), 5);
            }
        }
        else
        {
            // Any difference in current version, higher or lower, means a hot update, and test
            // builds always hot update. On iOS, a build with _isReviewVer is turned back into
            // noUpdate; otherwise the progress slider is shown.
            cmpRet = PluginsUtil.CompareVer(PluginsDefine._localVer, PluginsDefine._serverVer);

            if (0 != cmpRet)
            {
                _updateType = UpdateType.hotUpdate;
            }


            if (PluginsDefineExt._isTest)
            {
                _updateType = UpdateType.hotUpdate;
            }

            if (_updateType == UpdateType.hotUpdate)
            {

                //ios下如果是评审包,不更新,直接进
                if (PluginsDefine._isIos)
                {
                    if (PluginsDefineExt._isReviewVer)
                    {
                        _updateType = UpdateType.noUpdate;
                    }
                    else
                    {
                        WndHotUpdate.Instance.SetSldProgressIsActive(true);
                    }
                }
            }

            //仅针对 0.1.15.0评审包发生的漏更情况的补丁代码
            if (PluginsDefine._isAndroid && _updateType == UpdateType.noUpdate
            && -1 == PluginsUtil.CompareVer(PluginsDefine._instalVer, "0.1.15.0")
            && !File.Exists(PluginsDefine._persistentRoot + "0.1.15.0_hotupdatefix.txt"))
            {
                _updateType = UpdateType.hotUpdate;
            }
        }

        if (_updateType == UpdateType.noUpdate)
        {
            //无需更新时直接载入
            WndHotUpdate.Instance.SetTxt("正在努力加载资源，此过程不会消耗流量");
            // Nothing to fetch, so OnUpdateFinished is handed to SetProgress as the completion
            // step. With noUpdate it only checks the restart flag and runs the finish callback.
            WndHotUpdate.Instance.SetProgress(1f, OnUpdateFinished);
        }
        else if (_updateType == UpdateType.hotUpdate)
        {
            //读取本地filelist

            //本地flist
            string filelist_name = "filelist";
            // Full-package mode diffs against fullfilelist instead of filelist. A persisted copy
            // from an earlier update is preferred over the StreamingAssets one.
            if (PluginsDefineExt._isFullPackage)
            {
                filelist_name = "fullfilelist";
            }
            
            string localFLPath = PluginsDefine._persistentRoot + filelist_name;
            if (!File.Exists(localFLPath))
            {
                localFLPath = PluginsDefine._streamingRoot + filelist_name;
            }

            AssetBundle ab = AssetBundle.LoadFromFile(localFLPath);
            TextAsset ta = ab.LoadAsset(filelist_name) as TextAsset;
            _localFileInfoMap = PluginsUtil.ParseFilelistMap(ta.text);
            ab.Unload(true);

            //本地vestflist评审列表
            if (!PluginsDefineExt._isFullPackage && PluginsDefineExt._isVest)
            {
                // For vest installs, vestfilelist entries are merged into the local map so those
                // files count as present. The null check covers a bundle that is absent or fails
                // to load.
                string vest_flist_path = PluginsDefine._persistentRoot + "vestfilelist";
                if (!File.Exists(vest_flist_path))
                {
                    vest_flist_path = PluginsDefine._streamingRoot + "vestfilelist";
                }
                ab = AssetBundle.LoadFromFile(vest_flist_path);
                if (null != ab)
                {
                    ta = ab.LoadAsset<TextAsset>("vestfilelist");
                    PluginsUtil.ParseFilelistMap(ta.text, _localFileInfoMap);
                    ab.Unload(true);
                }
            }

            // Request order: full-package mode goes straight to OnServerFilelistLoaded with
            // fullfilelist. Otherwise fullfilelist comes first, then vestfilelist when _isVest,
            // then filelist, so every server map is filled before the diff runs.
            if (PluginsDefineExt._isFullPackage)
            {                    
                Load(_urlRoot + "fullfilelist",
                OnServerFilelistLoaded,
                PluginsUtil.Get01Timestamp().ToString(), 5);
                

            }
            else
            {
                //服务器fullflist
                Load(_urlRoot + "fullfilelist",
                OnServerFullfilelistLoaded,
                PluginsUtil.Get01Timestamp().ToString(), 5);
            }

            WndHotUpdate.Instance.SetTxt("文件更新检测");
        }
        else
        {
            WndHotUpdate.Instance.SetTxt("等待安装新包");
        }

    }

    /// <summary>
    /// Keeps the raw bytes for OnUpdateFinished to persist, and parses the bundle's fullfilelist
    /// asset into the map the extension check in OnServerFilelistLoaded relies on. An error reports
    /// and stops the chain.
    /// </summary>
    void OnServerFullfilelistLoaded(WWW w3, string path, string errInfo)
    {
        if (errInfo != null)
        {
            APM.Send(APMCode.downloadFilelistFailed_1005, errInfo);
            return;
        }

        _bsServerFullfilelist = w3.bytes;
        AssetBundle ab = w3.assetBundle;
        string txt = ab.LoadAsset<TextAsset>("fullfilelist").text;
        ab.Unload(true);

        _serverFullfileInfoMap = PluginsUtil.ParseFilelistMap(txt);

        if (PluginsDefineExt._isVest)
        {
            Load(_urlRoot + "vestfilelist",
            OnServerVestFilelistLoaded,
            PluginsUtil.Get01Timestamp().ToString(), 5);
        }
        else
        {
            Load(_urlRoot + "filelist",
            OnServerFilelistLoaded,
            PluginsUtil.Get01Timestamp().ToString(), 5);
        }
    }

    /// <summary>
    /// Same pattern for vestfilelist. Its parsed entries are later laid over the server filelist
    /// map, so a path listed in both takes the vest entry.
    /// </summary>
    void OnServerVestFilelistLoaded(WWW w3, string path, string errInfo)
    {
        if (errInfo != null)
        {
            APM.Send(APMCode.downloadFilelistFailed_1005, errInfo);
            return;
        }

        _bsServerVestFilelist = w3.bytes;
        AssetBundle ab = w3.assetBundle;
        string txt = ab.LoadAsset<TextAsset>("vestfilelist").text;
        ab.Unload(true);

        _serverVestfileInfoMap = PluginsUtil.ParseFilelistMap(txt);

        Load(_urlRoot + "filelist",
        OnServerFilelistLoaded,
        PluginsUtil.Get01Timestamp().ToString(), 5);
    }

    /// <summary>
    /// iOS forced-update link. It uses the same "flags value" line format as versioninfo and picks
    /// the entry for this package flag, falling back to "default", which must exist.
    /// </summary>
    void OnForceUpdateUrlLoaded(WWW w3, string url, string errInfo)
    {
        if (errInfo != null)
        {
            APM.Send(APMCode.downloadVersionFailed_1003, errInfo);
            return;
        }

        string text = w3.text;
        text = text.Replace("\r", "");
        string[] lines = text.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        for (int j = 0; j < lines.Length; ++j)
        {
            string line = lines[j];
            string[] split = line.Split(' ');
            string key = split[0];
            string value = split[1];

            string[] packageFlags = key.Split(',');
            for (int i = 0; i < packageFlags.Length; ++i)
            {
                string packageFlag = packageFlags[i];
                if (_forceUrlMap.ContainsKey(packageFlag))
                {
                    Debug.LogError("forcrurl包flag重复: " + packageFlag);
                }
                _forceUrlMap[packageFlag] = value;
            }
        }


        {
            string forceUrl = _forceUrlMap.ContainsKey(PluginsDefineExt._packageFlag) ?
            _forceUrlMap[PluginsDefineExt._packageFlag] :
            _forceUrlMap["default"];
            Debug.Log("强更链接:" + forceUrl);

            WndHotUpdate.Instance.ShowForceUpdateTip(forceUrl);
        }

    }

    /// <summary>
    /// Second stage. Resolves the version for this flag from reviewinfo.txt, falling back to
    /// "ios_default" or "android_default". _isReviewVer is true only when that string equals the
    /// installed version exactly. It then requests versioninfo.txt.
    /// </summary>
    void OnReviewInfoLoaded(WWW w3, string url, string errInfo)
    {
        if (errInfo != null)
        {
            APM.Send(APMCode.downloadVersionFailed_1003, errInfo);
            return;
        }

        string text = w3.text;
        text = text.Replace("\r", "");
        string[] lines = text.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        for (int j = 0; j < lines.Length; ++j)
        {
            string line = lines[j];
            string[] split = line.Split(' ');
            string key = split[0];
            string value = split[1];

            string[] packageFlags = key.Split(',');
            for (int i = 0; i < packageFlags.Length; ++i)
            {
                string packageFlag = packageFlags[i];
                if (_reviewInfoMap.ContainsKey(packageFlag))
                {
                    Debug.LogError("versioninfo key重复: " + packageFlag);
                }
                _reviewInfoMap[packageFlag] = value;
            }
        }

        if (PluginsDefine._isIos)
        {
            PluginsDefine._reviewVer = _reviewInfoMap.ContainsKey(PluginsDefineExt._packageFlag) ?
               _reviewInfoMap[PluginsDefineExt._packageFlag] :
               _reviewInfoMap["ios_default"];
        }
        else
        {
            PluginsDefine._reviewVer = _reviewInfoMap.ContainsKey(PluginsDefineExt._packageFlag) ?
                   _reviewInfoMap[PluginsDefineExt._packageFlag] :
                   _reviewInfoMap["android_default"];
        }



        PluginsDefineExt._reviewVer = PluginsDefine._reviewVer;
        PluginsDefineExt._isReviewVer = PluginsDefineExt._reviewVer == PluginsDefine._instalVer;

        Debug.Log(string.Format("installVer: {0},reviewVersion: {1},isReviewVer: {2}",
         PluginsDefine._instalVer, PluginsDefineExt._reviewVer, PluginsDefineExt._isReviewVer));

        Load(_urlRootBase + "versioninfo/versioninfo.txt",
            OnVersionInfoLoaded,
            PluginsUtil.Get01Timestamp().ToString(), 5);


    }


    /// <summary>
    /// Core diff. Merges the journal into the local map, parses the server list with vest entries
    /// overlaid, queues each path that is absent locally or has a different CRC32, checks extension
    /// entries against fullfilelist, rewrites both journals and launches the first downloads.
    /// </summary>
    void OnServerFilelistLoaded(WWW w3, string url, string errInfo)
    {
        if (errInfo != null)
        {
            APM.Send(APMCode.downloadFilelistFailed_1005, string.Format("{0}\n{1}", PluginsDefine._serverVer, errInfo));
            return;
        }

        //tmpfilelist是记录之前那次下载成功的文件信息
        //防止每次下载文件后都需要重写整个filelist到磁盘(比较大),读取本地filelist时会merge tmpfilelist中的信息
        //保证重启游戏不会重新下载之前那次的文件,节约流量.
        Dictionary<string, FilelistItemInfo> tmpfilelist_map = null;
        string tmpFilelistPath = PluginsDefine._persistentRoot + "tmpfilelist.txt";
        if (File.Exists(tmpFilelistPath))
        {
            string tmpFlies = File.ReadAllText(tmpFilelistPath);
            tmpfilelist_map = PluginsUtil.ParseFilelistMap(tmpFlies);
            //merge tmpfilelist-->localfilelist
            foreach (var kv in tmpfilelist_map)
            {
                // Journal entries overwrite local ones, so files finished in an interrupted run
                // already match the server CRC and are not queued again.
                _localFileInfoMap[kv.Key] = kv.Value;
            }
        }

        _bsServerFilelist = w3.bytes;

        TextAsset ta = null;
        if (PluginsDefineExt._isFullPackage)
        {
            ta = w3.assetBundle.LoadAsset("fullfilelist") as TextAsset;
        }
        else
        {
            ta = w3.assetBundle.LoadAsset("filelist") as TextAsset;
        }


        _serverFileItemMap = PluginsUtil.ParseFilelistMap(ta.text);
        w3.assetBundle.Unload(true);

        //add vestfillelist to serverfilelist
        if (null != _serverVestfileInfoMap)
        {
            foreach (var kv in _serverVestfileInfoMap)
            {
                _serverFileItemMap[kv.Key] = kv.Value;
            }
        }

        _needLoadFileItemMap = new Dictionary<string, FilelistItemInfo>();
        _waitingLoadFileItemMap = new Dictionary<string, FilelistItemInfo>();
        var it = _serverFileItemMap.GetEnumerator();

        //遍历服务器资源列表,对比本地文件列表,加入到需要下载列表
        while (it.MoveNext())
        {
            var kv = it.Current;
            string path = kv.Key;
            FilelistItemInfo fii = kv.Value;

            // For example, a server entry with crc 200 is queued when the local entry has crc 150
            // or does not exist, and skipped when it is also 200. Queuing plugins.ab sets the
            // restart flag.
            if (!_localFileInfoMap.ContainsKey(path) || _localFileInfoMap[path]._crc32 != fii._crc32)
            {
                _waitingLoadFileItemMap.Add(path, fii);
                _needLoadFileItemMap.Add(path, fii);

                if (path == "plugins.ab")
                {
                    _needRestart = true;
                }

                _needLoadBytes += fii._size;
            }
            else if (tmpfilelist_map != null && tmpfilelist_map.ContainsKey(path))
            {
                //update tmpfilelist-------------
                _sbTmpFilelist.AppendFormat("{0}\t{1}\t{2}\n", it.Current.Value._path, it.Current.Value._size, it.Current.Value._crc32);
            }
        }
        // Only journal entries that still match the server were re-appended, so stale ones
        // disappear when the file is rewritten; if none remain, SaveTmpFilelist deletes it.
        if (tmpfilelist_map != null)
        {
            tmpfilelist_map = null;
            SaveTmpFilelist();
        }

        if (!PluginsDefineExt._isFullPackage)
        {
            //遍历增量包文件列表,若有不在服务器资源列表中,需要校验服务器有无此文件以及内容是否一致,确定是否需要加入到需要下载列表
            string extFilelist_path = _extFilelistPath;
            if (File.Exists(extFilelist_path))
            {
                string extFlies = File.ReadAllText(extFilelist_path);
                Dictionary<string, FilelistItemInfo> extfilelist_map = PluginsUtil.ParseFilelistMap(extFlies);
                it = extfilelist_map.GetEnumerator();
                while (it.MoveNext())
                {
                    var kv = it.Current;
                    string path = kv.Key;
                    FilelistItemInfo fii = kv.Value;

                    // Extension entries are handled only when absent from the server filelist but
                    // present in fullfilelist. A matching CRC keeps the entry; a different one
                    // queues the fullfilelist entry. Skipping paths already in the server map
                    // keeps the Add calls from hitting a duplicate key. Entries in neither list
                    // are dropped by the following save.
                    if (!_serverFileItemMap.ContainsKey(path) && _serverFullfileInfoMap.ContainsKey(path))
                    {
                        if (_serverFullfileInfoMap[path]._crc32 == fii._crc32)
                        {
                            //update extfilelist-------------
                            _sbExtFilelist.AppendFormat("{0}\t{1}\t{2}\n", path, fii._size, fii._crc32);
                        }
                        else
                        {
                            FilelistItemInfo new_fii = _serverFullfileInfoMap[path];
                            _waitingLoadFileItemMap.Add(path, new_fii);
                            _needLoadFileItemMap.Add(path, new_fii);
                            _needLoadBytes += new_fii._size;
                        }
                    }
                }
            }
            SaveExtFilelist();
        }

        Debug.Log("_needLoadCount: " + _needLoadFileItemMap.Count);
        Debug.Log("_needLoadBytes: " + _needLoadBytes);

        // No file differs, so the update finishes without downloading.
        if (_needLoadFileItemMap.Count == 0)
        {
            WndHotUpdate.Instance.SetTxt("正在努力加载资源，此过程不会消耗流量");
            WndHotUpdate.Instance.SetProgress(1f, OnUpdateFinished);
            return;
        }

        // KB figures use integer division, e.g. 1536000 bytes shows 1500KB.
        WndHotUpdate.Instance.SetTxt(string.Format("正在更新(0KB/{0}KB)", _needLoadBytes / 1024));

        //开辟一定数量的下载线程
        List<string> deleteList = new List<string>();
        // Starts at most M_LOAD_THREAD requests, and each completion in OnFileLoaded starts one
        // more. The expected CRC32 serves both as the query value and as the checksum LoadCo
        // verifies, with three attempts per file. Started paths are removed after the loop because
        // the dictionary cannot change while it is enumerated.
        int loadThreadCount = 0;
        it = _waitingLoadFileItemMap.GetEnumerator();
        while (it.MoveNext())
        {
            string path = it.Current.Key;
            FilelistItemInfo fii = it.Current.Value;
            deleteList.Add(path);
            Load(_urlRoot + path, OnFileLoaded, fii._crc32.ToString(), 3, 0.5f, fii._crc32);
            loadThreadCount++;
            if (loadThreadCount == M_LOAD_THREAD)
            {
                break;
            }
        }
        for (int i = 0; i < deleteList.Count; i++)
        {
            _waitingLoadFileItemMap.Remove(deleteList[i]);
        }

    }

    /// <summary>
    /// Called once per queued file, on success or final failure. It recovers the relative path from
    /// the URL, records a failure or writes and journals the file, then either finishes when every
    /// file is accounted for or launches the next waiting file.
    /// </summary>
    void OnFileLoaded(WWW w3, string url, string errInfo)
    {
        // A URL outside _urlRoot was moved to the backup base by LoadCo. The stripped length is
        // the backup base plus the folder part of _urlRoot; e.g. with _urlRoot equal to the base
        // plus "android_1/", that is the backup length + 10.
        string path = url.StartsWith(_urlRoot) ? url.Remove(0, _urlRoot.Length)
            : url.Remove(0, PluginsDefineExt.GetBakUrlRootBase(_urlRootBase).Length + _urlRoot.Length - _urlRootBase.Length);

        if (errInfo != null)
        {
            // Paths in the server filelist are base files, whose failure blocks the version bump.
            // Other paths came from the extension check and count only as extension failures.
            if (_serverFileItemMap.ContainsKey(path))
            {
                _baseLoadFailedMap[path] = _needLoadFileItemMap[path];

                //发送apm日志
                APM.Send(APMCode.downloadFileFailed_1006, errInfo);

            }
            else
            {
                _extLoadFailedMap[path] = _needLoadFileItemMap[path];

                //发送apm日志
                APM.Send(APMCode.downloadFileFailed_1006, errInfo);
            }
        }
        else
        {
            byte[] bs = w3.bytes;
            // Bytes are counted before the disk write, so a file whose write fails still advances
            // the progress bar.
            _loadedBytes += bs.Length;

            FilelistItemInfo fii = _needLoadFileItemMap[path];
            string fileLocSavePath = PluginsDefine._persistentRoot + path;
            Exception err = PluginsUtil.WriteAllBytes(fileLocSavePath, bs);

            if (err != null)
            {
                Debug.LogError(err);
                APM.Send(APMCode.saveFileFailed_1007, err.Message);

                //文件写入失败
                if (_serverFileItemMap.ContainsKey(path))
                {
                    _baseLoadFailedMap[path] = _needLoadFileItemMap[path];
                }
                else
                {
                    _extLoadFailedMap[path] = _needLoadFileItemMap[path];
                }
            }
            else
            {
                if (_serverFileItemMap.ContainsKey(path))
                {
                    _baseLoadedCount++;

                    _sbTmpFilelist.AppendFormat("{0}\t{1}\t{2}\n", fii._path, fii._size, fii._crc32);
                    _tmpFileSaveBytes += bs.Length;

                    // The journal is flushed once more than 1048576 bytes of base files have been
                    // written since the last flush; e.g. with four 300000-byte files, the fourth
                    // triggers it. Each flush rewrites the whole builder, not just the new lines.
                    if (_tmpFileSaveBytes > 1 * 1024 * 1024)
                    {
                        SaveTmpFilelist();
                        _tmpFileSaveBytes = 0;
                    }
                }
                else
                {
                    _extLoadedCount++;

                    //update extfilelist-------------
                    _sbExtFilelist.AppendFormat("{0}\t{1}\t{2}\n", fii._path, fii._size, fii._crc32);
                    _extFileSaveBytes += bs.Length;

                    if (_extFileSaveBytes > 1 * 1024 * 1024)
                    {
                        SaveExtFilelist();
                        _extFileSaveBytes = 0;
                    }
                }
                _loadedCount++;
            }

        }

        // Every queued file ends in exactly one of _loadedCount or a failure map, so this equality
        // marks the last callback. Keying the failure maps by path keeps a file from being counted
        // twice.
        if (_loadedCount + _baseLoadFailedMap.Count + _extLoadFailedMap.Count == _needLoadFileItemMap.Count)
        {
            //防止最后数据未落地
            if (_tmpFileSaveBytes != 0)
            {
                // Flushes amounts below the threshold, so the last files are journaled before
                // finishing.
                SaveTmpFilelist();
            }

            if (_extFileSaveBytes != 0)
            {
                SaveExtFilelist();
            }

            //加载完毕
            WndHotUpdate.Instance.SetTxt("正在努力加载资源，此过程不会消耗流量");
            WndHotUpdate.Instance.SetProgress(1f, OnUpdateFinished);
            return;
        }


        //按照顺序从下载列表中取出待下载内容
        //下载一个，从属于取出的那个列表中删除
        var it = _waitingLoadFileItemMap.GetEnumerator();
        // Launches one more download per completion to keep the window full. Once the waiting map
        // is empty, only the requests already in flight remain.
        if (it.MoveNext())
        {
            path = it.Current.Key;

            Load(_urlRoot + path, OnFileLoaded, _waitingLoadFileItemMap[path]._crc32.ToString(), 3, 0.5f, _waitingLoadFileItemMap[path]._crc32);
            _waitingLoadFileItemMap.Remove(path);
        }


        WndHotUpdate.Instance.SetTxt(string.Format("正在更新({0}KB/{1}KB)", _loadedBytes / 1024, _needLoadBytes / 1024));

        // Fraction of expected bytes received so far.
        WndHotUpdate.Instance.SetProgress((float)_loadedBytes / _needLoadBytes);

    }


    /// <summary>
    /// Rewrites tmpfilelist.txt from the whole builder minus its final newline, since every entry
    /// ends with one. An empty builder deletes the file instead.
    /// </summary>
    void SaveTmpFilelist()
    {
        if (_sbTmpFilelist.Length == 0)
        {
            if (File.Exists(_tmpFilelistPath))
            {
                File.Delete(_tmpFilelistPath);
            }
        }
        else
        {
            //注意:最后一个\n过滤掉
            PluginsUtil.WriteAllText(_tmpFilelistPath, _sbTmpFilelist.ToString(0, _sbTmpFilelist.Length - 1));
        }
    }

    /// <summary>
    /// Same rule for filelistext, called from Init, OnServerFilelistLoaded and OnFileLoaded; an
    /// empty extension set removes the file.
    /// </summary>
    void SaveExtFilelist()
    {
        if (_sbExtFilelist.Length == 0)
        {
            if (File.Exists(_extFilelistPath))
            {
                File.Delete(_extFilelistPath);
            }
        }
        else
        {
            //注意:最后一个\n过滤掉
            PluginsUtil.WriteAllText(_extFilelistPath, _sbExtFilelist.ToString(0, _sbExtFilelist.Length - 1));
        }
    }

    /// <summary>
    /// On a hot update with no base failures, adopts the server versions, persists the server lists
    /// and version.txt, and deletes the journal, because the saved lists now cover the downloaded
    /// files. Extension failures do not block this. With base failures the versions stay local and
    /// the failure count is published. Afterwards it prompts a restart or calls the finish
    /// callback.
    /// </summary>
    void OnUpdateFinished()
    {
        if (_updateType == UpdateType.hotUpdate)
        {
            //热更成功(服务器+分包)
            if (_baseLoadFailedMap.Count == 0)
            {
                //更改本地版本号并删除tmpfilelist.txt
                PluginsDefine._ver = PluginsDefine._serverVer;
                PluginsDefine._leastVer = PluginsDefine._serverLeastVer;
                APM.Inst.game_version = PluginsDefine._ver;
                Exception err = null;

                //tmpfilelist,filelist._bsServerFilelist==null表示本地平台新增
                if (_bsServerFilelist != null)
                {
                    // In full-package mode _bsServerFullfilelist stays null, and the diffed list
                    // itself is saved under the fullfilelist name below.
                    if (_bsServerFullfilelist != null)
                    {
                        err = PluginsUtil.WriteAllBytes(PluginsDefine._persistentRoot + "fullfilelist", _bsServerFullfilelist);
                        if (err != null)
                        {
                            APM.Send(APMCode.saveFilelistFailed_1008, err.Message);
                            Debug.LogError(err);
                        }
                    }

                    if (_bsServerVestFilelist != null)
                    {
                        err = PluginsUtil.WriteAllBytes(PluginsDefine._persistentRoot + "vestfilelist", _bsServerVestFilelist);
                        if (err != null)
                        {
                            APM.Send(APMCode.saveFilelistFailed_1008, err.Message);
                            Debug.LogError(err);
                        }
                    }

                    if (!PluginsDefineExt._isFullPackage)
                    {
                        err = PluginsUtil.WriteAllBytes(PluginsDefine._persistentRoot + "filelist", _bsServerFilelist);
                    }
                    else
                    {
                        err = PluginsUtil.WriteAllBytes(PluginsDefine._persistentRoot + "fullfilelist", _bsServerFilelist);
                    }

                    if (err != null)
                    {
                        APM.Send(APMCode.saveFilelistFailed_1008, err.Message);
                        Debug.LogError(err);
                    }
                }

                //version.txt
                err = PluginsUtil.WriteAllText(PluginsDefine._persistentRoot + "version.txt", string.Format("{0}\n{1}", PluginsDefine._serverVer, PluginsDefine._serverLeastVer));

                // version.txt holds the server version and least version on two lines; Begin reads
                // the first line on the next start.
                if (err != null)
                {
                    APM.Send(APMCode.saveVersionFailed_1009, err.Message);
                    Debug.LogError(err);
                }

                if (PluginsDefine._isAndroid && -1 == PluginsUtil.CompareVer(PluginsDefine._instalVer, "0.1.15.0"))
                {
                    // Writes the marker checked in OnServerVersionLoaded. Unlike the PluginsUtil
                    // writers used above, which return an exception, File.WriteAllText throws on
                    // failure.
                    File.WriteAllText(PluginsDefine._persistentRoot + "0.1.15.0_hotupdatefix.txt", "test");
                    Debug.Log("写入0.1.15.0热更修复版本记录");
                }

                //tmpfilelist
                err = PluginsUtil.DeleteFile(PluginsDefine._persistentRoot + "tmpfilelist.txt");

                if (err != null)
                {
                    Debug.LogError(err);
                }
            }
            else
            {
                PluginsDefine._loadFailedCount = _baseLoadFailedMap.Count;
            }

        }

        // _needLoadFileItemMap stays null when no diff ran, as with noUpdate or a forced update.
        int needLoadFileCount = _needLoadFileItemMap == null ? 0 : _needLoadFileItemMap.Count;
        Debug.Log(string.Format("总下载: {0}.成功: {1}.热更成功: {2}.分包成功: {3}.热更失败: {4}.分包失败: {5}",
        needLoadFileCount, _loadedCount, _baseLoadedCount, _extLoadedCount, _baseLoadFailedMap.Count, _extLoadFailedMap.Count));


        // Restarts only when plugins.ab was queued and did not end in the base failure map. The
        // alert's button quits the application instead of running the finish callback.
        if (_needRestart && !_baseLoadFailedMap.ContainsKey("plugins.ab"))
        {
            Debug.Log("检测到更新文件包，重启游戏");
            WndHotUpdate.Instance.ShowSingleAlert("三界被妖魔入侵异常了\n<color=#ff0000>需重启游戏</color>击溃妖魔封锁", () =>
            {

                Application.Quit();

            });
        }
        else
        {
            _onFinishedCallback();
        }
    }


    /// <summary>
    /// Runs callback with obj after delayTime seconds, on a coroutine started through
    /// Driver.Instance.
    /// </summary>
    void DelayCall(float delayTime, Action<object> callback, object obj = null)
    {
        Driver.Instance.StartCoroutine(DelayCallCo(delayTime, callback, obj));
    }

    IEnumerator DelayCallCo(float delayTime, Action<object> callback, object obj)
    {
        yield return new WaitForSeconds(delayTime);

        if (callback != null)
        {
            callback(obj);
        }
    }


    /// <summary>
    /// Returns at once; the outcome always arrives later as callback(www, finalUrl, errorOrNull),
    /// where finalUrl can be the backup-base URL.
    /// </summary>
    void Load(string url, Action<WWW, string, string> callback, string ver = null,
int tryTimes = 1, float tryTimeDelay = 0.5f, long checkCrc32 = 0)
    {
        Driver.Instance.StartCoroutine(LoadCo(url, callback, ver, tryTimes, tryTimeDelay, checkCrc32));
    }


    /// <summary>
    /// tryTimes is the total number of attempts. Each run decrements it first and retries by
    /// starting a new Load with the remaining count, and just before the last attempt a URL under
    /// _urlRootBase is moved to the backup base. With 3, attempts run at counts 2, 1 and 0, the
    /// third against the backup base, and only that attempt's failure reaches callback. Retries use
    /// a fresh timestamp as the query value instead of the caller's.
    /// </summary>
    IEnumerator LoadCo(string url, Action<WWW, string, string> callback, string ver = null,
    int tryTimes = 1, float tryTimeDelay = 0.5f, long checkCrc32 = 0)
    {
        tryTimes--;
        string urlStr = url;
        if (ver != null)
        {
            //ios对&符号识别不出
            urlStr = string.Format("{0}?v={1}", url, ver);
        }

        // The query is always "?v=" plus the value, never "&", so URLs that already end in "?" get
        // it appended as is.
        WWW w3 = new WWW(urlStr);
        yield return w3;
        if (w3.error != null)
        {                
            string errInfo = string.Format("{0},err: {1}", urlStr, w3.error);
            Debug.LogError(errInfo);
            if (tryTimes > 0)
            {
                w3.Dispose();
                yield return new WaitForSeconds(tryTimeDelay);

                string newUrlRootBase;
                // The switch happens only when the remaining count is 1, so exactly the final
                // attempt goes to the backup base.
                if (tryTimes == 1 && url.StartsWith(_urlRootBase))
                {
                    newUrlRootBase = PluginsDefineExt.GetBakUrlRootBase(_urlRootBase);
                    url = url.Remove(0, _urlRootBase.Length).Insert(0, newUrlRootBase);
                }

                Load(url, callback, PluginsUtil.Get01Timestamp().ToString(), tryTimes, tryTimeDelay, checkCrc32);
            }
            else
            {
                if (null != callback)
                {
                    // Passing the possibly rewritten url lets OnFileLoaded detect backup-base URLs
                    // and recover the relative path from them.
                    callback(w3, url, errInfo);
                }
                w3.Dispose();
            }
        }
        else
        {
            // A nonzero checkCrc32 makes a checksum mismatch behave like a network error, with the
            // same retries and backup switch; zero skips the check.
            if (0 != checkCrc32)
            {
                long crc32 = CRC.Crc32.GetCrc32(w3.bytes);

                if (crc32 != checkCrc32)
                {
                    string checkErrInfo = string.Format("文件:{0} crc32不一致!checkCrc32: {1},crc32: {2}", urlStr, checkCrc32, crc32);
                    Debug.LogError(checkErrInfo);

                    if (tryTimes > 0)
                    {
                        w3.Dispose();
                        yield return new WaitForSeconds(tryTimeDelay);

                        string newUrlRootBase;
                        if (tryTimes == 1 && url.StartsWith(_urlRootBase))
                        {
                            newUrlRootBase = PluginsDefineExt.GetBakUrlRootBase(_urlRootBase);
                            url = url.Remove(0, _urlRootBase.Length).Insert(0, newUrlRootBase);
                        }

                        Load(url, callback, PluginsUtil.Get01Timestamp().ToString(), tryTimes, tryTimeDelay, checkCrc32);
                    }
                    else
                    {
                        if (null != callback)
                        {
                            callback(w3, url, checkErrInfo);
                        }
                        w3.Dispose();
                    }
                }
                else
                {
                    if (null != callback)
                    {
                        callback(w3, url, null);
                    }
                    // The WWW is disposed as soon as callback returns, so callbacks read text,
                    // bytes or assetBundle synchronously, as every callback in this class does.
                    w3.Dispose();
                }
            }
            else
            {
                if (null != callback)
                {
                    callback(w3, url, null);
                }
                w3.Dispose();
            }
        }
    }




    /// <summary>
    /// Disposes the update window if one exists and releases the maps and builders. Every download
    /// callback dereferences these fields, so this belongs after the finish callback.
    /// </summary>
    public void Dispose()
    {
        if (null != WndHotUpdate.Instance)
        {
            WndHotUpdate.Instance.Dispose();
        }

        _sbExtFilelist = null;
        _sbTmpFilelist = null;
        _verInfoMap = null;
        _baseLoadFailedMap = null;
        _extLoadFailedMap = null;
        _fullPackageMap = null;
        _localFileInfoMap = null;
        _serverFileItemMap = null;
        _serverVestfileInfoMap = null;
        _serverFullfileInfoMap = null;

        _needLoadFileItemMap = null;
        _waitingLoadFileItemMap = null;
    }



    /// <summary>
    /// Creates the empty maps and builders and the two journal paths under the persistent root,
    /// which Init and the save helpers rely on.
    /// </summary>
    public HotUpdate()
    {
        _isTrial = PluginsDefine._isTrial;
        _verInfoMap = new Dictionary<string, string>();

        //不0.1.11.14.2 0.1.11.17 0.1.11.19_1 0.1.11.19_4等包用整包方式下包
        _fullPackageMap = new HashSet<string>();
        //ios最早的包,与后来的ios包整包资源有略微区别
        _fullPackageMap.Add("1512618210734860_382_0");
        // Flags in this set run in full-package mode; Init tests the current package flag against
        // it.
        _fullPackageMap.Add("1512618210734860_382_1");

        _sbTmpFilelist = new StringBuilder();
        _sbExtFilelist = new StringBuilder();

        _forceUrlMap = new Dictionary<string, string>();

        _reviewInfoMap = new Dictionary<string, string>();

        _baseLoadFailedMap = new Dictionary<string, FilelistItemInfo>();

        _extLoadFailedMap = new Dictionary<string, FilelistItemInfo>();

        _tmpFilelistPath = PluginsDefine._persistentRoot + "tmpfilelist.txt";
        _extFilelistPath = PluginsDefine._persistentRoot + "filelistext";
    }
}
