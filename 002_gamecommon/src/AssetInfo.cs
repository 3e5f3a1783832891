/*
 * Tracks asset bundles by relative file path with extension, with one shared AssetInfo per path in
 * a static table, and loads them so that dependencies open first. Init reads the streaming and
 * persistent file lists and the dependency table. After that, Get creates entries whose
 * constructor turns direct and transitive dependencies into further entries. TryLoad queues an
 * entry with its unopened dependencies, and TryLoadNext starts LoadCo coroutines only for queued
 * entries whose direct dependencies are open; each finished coroutine calls TryLoadNext again.
 * Reference counts, which AddRef and RemoveRef spread over all dependencies, together with the
 * delay-release and do-not-release sets, decide when Release unloads a bundle. Entries created
 * before Init get no dependency lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

//全路径作为名字 包含扩展名
public class AssetInfo
{
	/// <summary>
	/// Chosen once in the constructor from the path prefix; it changes which loaded asset fills the
	/// "" key and how GetAsset derives a default asset name.
	/// </summary>
	public enum AssetType
	{
		none=0,
		itemIcon=1,
		singleSprite=2,
	}

	//当前同时加载的数目及最大数目
	static int _loadingNum = 0;
	/// <summary>
	/// TryLoadNext stops starting coroutines once _loadingNum reaches this; with 3, a fourth ready
	/// entry stays queued until one LoadCo finishes, on success or failure.
	/// </summary>
	static int _maxLoadingNum = 3;
	/// <summary>
	/// Paths kept loaded even at zero references; AddDonnotRelease fills it with a path and all its
	/// transitive dependencies, and Dispose empties it.
	/// </summary>
	static HashSet<string> _donotReleaseMap = new HashSet<string>();
	/// <summary>
	/// Paths kept after their count drops to zero, until UnloadUnused or RemoveDelayRelease unloads
	/// them.
	/// </summary>
	static HashSet<string> _delayReleaseMap = new HashSet<string>();
	/// <summary>
	/// One entry per path; entries are added only through Get with autoCreate, including the
	/// dependency entries that the constructor creates.
	/// </summary>
	static Dictionary<string, AssetInfo> _map = new Dictionary<string,AssetInfo>();
	//AssetInfo的新建时机可能在另外载入cs完成后的时机，因此需要单独记录依赖关系
	static Dictionary<string, List<string>> _dependenceMap = new Dictionary<string, List<string>>();
	/// <summary>
	/// Consumed by TryLoadNext; entries whose direct dependencies are not open yet stay in place
	/// for a later pass.
	/// </summary>
	static List<AssetInfo> _waittingLoadList = new List<AssetInfo>();
	static bool _isDispose = false;
	/// <summary>
	/// After the merge in Init, when a persistent list exists, each path is in at most one of the
	/// two maps, so GetFileSize and the loader know which copy to read.
	/// </summary>
	static Dictionary<string, FilelistItemInfo> _streamFileItemInfoMap = new Dictionary<string, FilelistItemInfo>();
	static Dictionary<string, FilelistItemInfo> _persistentFileItemInfoMap = new Dictionary<string, FilelistItemInfo>();
	/// <summary>
	/// Pool of WWW objects for server loads; LoadCo pops one and re-initialises it with InitWWW, or
	/// creates one when the pool is empty.
	/// </summary>
	static Stack<WWW> _freeW3Stack = new Stack<WWW>();
	static HashSet<string> _tmpStrMap = new HashSet<string>();
	/// <summary>
	/// Scratch list used by TryLoad and emptied after each use.
	/// </summary>
	static List<AssetInfo> _tmpAssetInfoList = new List<AssetInfo>();

	AssetType _assetType = AssetType.none;
	public AssetType GetAssetType()
	{
		return _assetType;
	}
	public static long GetFileSize(string path)
	{
		// The persistent entry is checked first, so an updated download's size wins over the
		// streaming one; an unknown path gives 0.
		if(_persistentFileItemInfoMap.ContainsKey(path)){
			return _persistentFileItemInfoMap[path]._size;
		}else if(_streamFileItemInfoMap.ContainsKey(path)){
			return _streamFileItemInfoMap[path]._size;
		}
		return 0;
	}

	public static long GetFileSizeIncludeDependencies(string path)
	{
		// Get with autoCreate creates the entry as a side effect, so the dependency list exists
		// even if nothing has loaded yet.
		AssetInfo assetInfo = Get(path, true);
		long size = GetFileSize(path);
		List<AssetInfo> allDependenceList = assetInfo._allDependenceList;
		if(null != allDependenceList)
		{
			// The list holds each transitive dependency once; for example, own size 100 with
			// dependencies of 20 and 30 returns 150.
			for(int i=0; i<allDependenceList.Count; i++)
			{
				string dependencesPath = allDependenceList[i]._path;
				size += GetFileSize(dependencesPath);
			}
		}
		return size;
	}

	public static void UnloadUnused()
	{
		HashSet<string>.Enumerator it = _delayReleaseMap.GetEnumerator();
		while (it.MoveNext())
		{
			string path = it.Current;
			AssetInfo assetInfo = Get(path, false);
			// Entries still referenced or still loading stay open but leave the set anyway, so a
			// later RemoveRef down to zero unloads them.
			if (null != assetInfo && 0 == assetInfo._ref && !assetInfo._isLoading)
			{
				assetInfo.Release();
			}
		}
		_delayReleaseMap.Clear();
	}

	//添加到不释放表（包括所有依赖项）
	//IMPORTANT 这个东西在Dispose时清除，因此不会影响到管理类的接口调用
	public static void AddDonnotRelease(string path)
	{
		if(_donotReleaseMap.Contains(path)){
			return;
		}

		// Reference counts are not touched; membership alone stops RemoveRef, OnAssetsLoaded and
		// TryLoadNext from dropping the path and every dependency.
		AssetInfo assetInfo = Get(path, true);
		if(null != assetInfo){
			_donotReleaseMap.Add(path);
			List<AssetInfo> allDependenceList = assetInfo._allDependenceList;
			if(null != allDependenceList){
				for(int i=0; i<allDependenceList.Count; i++){
					string dependencesPath = allDependenceList[i]._path;
					if(!_donotReleaseMap.Contains(dependencesPath)){
						_donotReleaseMap.Add(dependencesPath);
					}
				}
			}
		}
	}

	public static void RemoveDonnotRelease(string path)
	{
		// Dependencies leave the set and are unloaded before the path itself, and each is unloaded
		// only with zero references and no load running; a dependency also listed by another
		// do-not-release path leaves the set too.
		if(_donotReleaseMap.Contains(path)){
			AssetInfo assetInfo = Get(path, false);
			if(null != assetInfo){
				List<AssetInfo> allDependenceList = assetInfo._allDependenceList;
				if(null != allDependenceList){
					for(int i=0; i<allDependenceList.Count; i++){
						AssetInfo ai = allDependenceList[i];
						_donotReleaseMap.Remove(ai._path);
						if(0 == ai._ref && !ai._isLoading)
						{
							ai.Release();
						}

					}
				}
				_donotReleaseMap.Remove(assetInfo._path);
				if(0 == assetInfo._ref && !assetInfo._isLoading)
				{
					assetInfo.Release();
				}
			}
		}
	}

	//输出所有当前引用 不为0的列表
	public static void DumpAllRef(string path)
	{
        // Writes one tab-separated line of path and count for every entry with a non-zero count,
        // replacing any existing file at path.
        StringBuilder sb = new StringBuilder();
        Dictionary<string, AssetInfo>.Enumerator it = _map.GetEnumerator();
        while(it.MoveNext()){
            AssetInfo ai = it.Current.Value;
            if(0 != ai._ref){
                sb.AppendFormat("{0}\t{1}\n", ai._path, ai._ref);
            }
        }
        File.WriteAllText(path, sb.ToString());
	}

	public static void Dispose()
	{
		// With this flag set, AddRef and RemoveRef do nothing until Init clears it again.
		_isDispose = true;
		_delayReleaseMap.Clear();
		_donotReleaseMap.Clear();
		Dictionary<string, AssetInfo>.Enumerator it = _map.GetEnumerator();
		while(it.MoveNext()){
			// Release without force keeps the bundle of an entry whose load is still running;
			// clearing _map means later Get calls build new entries.
			it.Current.Value.Release();
		}
		_map.Clear();
	}

	//这个只能延迟释放自身，但不能延迟释放依赖列表 依赖列表会当自身释放时再尝试释放
	public static void AddDelayRelease(string path)
	{
		if(_delayReleaseMap.Contains(path)){
			return;
		}
		// Only this entry's own membership is checked for an early return; dependencies are added
		// one by one and duplicates are skipped.
		AssetInfo assetInfo = Get(path, true);
		if(null != assetInfo){
			_delayReleaseMap.Add(path);
			List<AssetInfo> allDependenceList = assetInfo._allDependenceList;
			if(null != allDependenceList){
				for(int i=0; i<allDependenceList.Count; i++){
					string dependencesPath = allDependenceList[i]._path;
					if(!_delayReleaseMap.Contains(dependencesPath)){
						_delayReleaseMap.Add(dependencesPath);
					}
				}
			}
		}
	}

	public static void RemoveDelayRelease(string path)
	{
		if(_delayReleaseMap.Contains(path)){
			AssetInfo assetInfo = Get(path, false);
			// Nothing happens while the entry still has references, so the path stays in the set
			// until the count reaches zero and this is called again or UnloadUnused runs.
			if(null != assetInfo && 0 == assetInfo._ref){
				List<AssetInfo> allDependenceList = assetInfo._allDependenceList;
				if(null != allDependenceList){
					for(int i=0; i<allDependenceList.Count; i++){
						AssetInfo ai = assetInfo._allDependenceList[i];
						_delayReleaseMap.Remove(ai._path);
						if(0 == ai._ref && !ai._isLoading){
							ai.Release();
						}
					}
				}
				_delayReleaseMap.Remove(path);
				if(0 == assetInfo._ref && !assetInfo._isLoading)
				{
					assetInfo.Release();
				}
			}
		}
	}

	public static AssetInfo Get(string path, bool autoCreate = false)
	{
		// Creating an entry runs the constructor, which calls Get for every dependency, so one
		// call can add many entries.
		if(!_map.ContainsKey(path))
		{
			if(autoCreate)
				_map.Add(path, new AssetInfo(path));
			else
				return null;
		}
		return _map[path];
	
	}

	static void ParseFileInfoList(string str, List<FilelistItemInfo> list)
	{
		StringUtil.Str2FileInfoList(str, list);
	}

	static void ParseFilelistMap(string str, Dictionary<string, FilelistItemInfo> map)
	{
		StringUtil.Str2FilelistMap(str, map);
	}

	//是否有依赖列表里的文件  因此如果开始加载self, 中途依赖列表下载完毕，依然可以继续而不用等待
	public static bool HasAssets(string path)
	{
		// The entry is created even when the result is false; the result is true only if the path
		// and every transitive dependency appear in either file list.
		AssetInfo assetInfo = Get(path, true);

		if(!_persistentFileItemInfoMap.ContainsKey(path) && !_streamFileItemInfoMap.ContainsKey(path)){
			return false;
		}
		List<AssetInfo> allDependenceList = assetInfo._allDependenceList;
		if(null != allDependenceList){
			for(int i=0; i<allDependenceList.Count; i++){
				AssetInfo ai = allDependenceList[i];
				if(!_persistentFileItemInfoMap.ContainsKey(ai._path) && !_streamFileItemInfoMap.ContainsKey(ai._path)){
					return false;
				}
			}
		}
		return true;
	}

	//将list中存在的从list中删除
	public static void TrimList(List<FilelistItemInfo> list)
	{
		if(null == list)
			return;
		// The index advances only when an item is kept, so back-to-back removals do not skip the
		// item that shifts into the removed slot.
		for(int i=0; i<list.Count; ){
			FilelistItemInfo info = list[i];
			string fullPath = info._path;
			if(_persistentFileItemInfoMap.ContainsKey(fullPath) || _streamFileItemInfoMap.ContainsKey(fullPath)){
				list.RemoveAt(i);
			}else{
				i++;
			}
		}
	}

	//将list中存在的从list中删除
	public static List<FilelistItemInfo> TrimList(string txtFilelist)
	{
        // Parses a file-list text and keeps only the entries not listed in either local map.
        List<FilelistItemInfo> list = new List<FilelistItemInfo>();
		ParseFileInfoList(txtFilelist, list);
		TrimList(list);
        return list;
	}

	//将map中存在的从map中删除
	public static void TrimMap(Dictionary<string, FilelistItemInfo> map)
	{
		if(null == map)
			return;
		// Keys are collected first because removing from the dictionary while enumerating it would
		// make the enumerator throw.
		List<string> keyList = new List<string>();
		Dictionary<string, FilelistItemInfo>.Enumerator it = map.GetEnumerator();
		while(it.MoveNext())
		{
			string path = it.Current.Key;
			FilelistItemInfo info = it.Current.Value;
			if(_persistentFileItemInfoMap.ContainsKey(path) || _streamFileItemInfoMap.ContainsKey(path)){
				keyList.Add(path);
			}
		}
		if(0 != keyList.Count){
			for(int i=0; i<keyList.Count; i++){
				map.Remove(keyList[i]);
			}
			keyList = null;
		}
	}

	//将map中存在的从map中删除
	public static Dictionary<string, FilelistItemInfo> TrimMap(string txtFilelist)
	{
		Dictionary<string, FilelistItemInfo> map = new Dictionary<string, FilelistItemInfo>();
		ParseFilelistMap(txtFilelist, map);
		TrimMap(map);
        return map;
	}

	public static void UpdateFilelistItem(string path, int size, long crc32)
	{
		// A known persistent entry is updated in place and keeps its load path; a new path is
		// added and also switches an existing AssetInfo to persistent loading.
		if(_persistentFileItemInfoMap.ContainsKey(path)){
			FilelistItemInfo info = _persistentFileItemInfoMap[path];
			info._size = size;
			info._crc32 = crc32;
		}else{
			FilelistItemInfo info = new FilelistItemInfo();
			info._path = path;
			info._size = size;
			info._crc32 = crc32;
			_persistentFileItemInfoMap.Add(path, info);
			AssetInfo assetInfo = Get(path, false);
			if(null != assetInfo){
				assetInfo._loadPathType = 1;
			}
		}
	}

	public static void UpdateFilelistItem(FilelistItemInfo fileInfo)
	{
		if(null == fileInfo){
			return;
		}
		string path = fileInfo._path;
		// The given object replaces the stored one rather than being copied into it.
		if(_persistentFileItemInfoMap.ContainsKey(path)){
			_persistentFileItemInfoMap[path] = fileInfo;
		}else{
			_persistentFileItemInfoMap.Add(path, fileInfo);
			AssetInfo assetInfo = Get(path, false);
			if(null != assetInfo){
				assetInfo._loadPathType = 1;
			}
		}
	}

	//IMPORTANT persistent优先 自己维护的表 不依靠AssetBundle的FileExists
	public static void Init()
	{
        _isDispose = false;
		//加载streaming的文件列表
		string tmpFilelist = "";
		string path = "";
		AssetBundle ab = null;
		string txtFilelist = "";
		// A full package reads "fullfilelist", otherwise "filelist"; the same name is used as the
		// bundle file and the TextAsset inside it.
		if(false == Define._isFullPackage)
		{
			tmpFilelist = "filelist";
		}
		else
		{
			tmpFilelist = "fullfilelist";
		}

		path = Define.STREAM_ASSETS_PATH + tmpFilelist;
		ab = AssetBundle.LoadFromFile(path);
		txtFilelist = (ab.LoadAsset(tmpFilelist) as TextAsset).text;
		ab.Unload(true); //只用于卸载assetbundle文件，不影响已经被加载的资源
		ParseFilelistMap(txtFilelist, _streamFileItemInfoMap);
		txtFilelist = null;

		// Vest file lists are parsed into the same maps, adding to or overwriting the entries of
		// the main list.
		if(false == Define._isFullPackage && Define._isVest)
		{
			ab = AssetBundle.LoadFromFile(Define.STREAM_ASSETS_PATH + "vestfilelist");
			if(null != ab){
				txtFilelist = ab.LoadAsset<TextAsset>("vestfilelist").text;
				ab.Unload(true); //只用于卸载assetbundle文件，不影响已经被加载的资源
				ParseFilelistMap(txtFilelist, _streamFileItemInfoMap);
				txtFilelist = null;
			}
		}

		path = Define.PERSISTENT_DATA_PATH + tmpFilelist;
		// Without a persistent list, only the streaming list is used and no merge runs.
		if(File.Exists(path)){
			ab = AssetBundle.LoadFromFile(path);
			txtFilelist = (ab.LoadAsset(tmpFilelist) as TextAsset).text;
			ab.Unload(true); //只用于卸载assetbundle文件，不影响已经被加载的资源
			ParseFilelistMap(txtFilelist, _persistentFileItemInfoMap);
			txtFilelist = null;

			if(false == Define._isFullPackage && Define._isVest)
			{
				ab = AssetBundle.LoadFromFile(Define.PERSISTENT_DATA_PATH + "vestfilelist");
				if(null != ab){
					txtFilelist = ab.LoadAsset<TextAsset>("vestfilelist").text;
					ab.Unload(true); //只用于卸载assetbundle文件，不影响已经被加载的资源
					ParseFilelistMap(txtFilelist, _persistentFileItemInfoMap);
					txtFilelist = null;
				}
			}
			
			//合并上面两个字典 persistent中存在并且与Streaming中相同，则使用Streaming crc32要一致
			List<string> tmpKeyList = new List<string>();
			// Example: a.ab with crc32 5 in both lists stays only in streaming; b.ab with 5
			// against 7 stays only in persistent; c.ab listed only in streaming is removed from
			// the streaming map.
			var it=_streamFileItemInfoMap.GetEnumerator(); 
			while(it.MoveNext()){
				string sPath = it.Current.Key;
				FilelistItemInfo sInfo = it.Current.Value;
				if(!_persistentFileItemInfoMap.ContainsKey(sPath)){
					tmpKeyList.Add(sPath);
				}else if((_persistentFileItemInfoMap[sPath]._crc32 == sInfo._crc32)){
					_persistentFileItemInfoMap.Remove(sPath);
				}else{
					tmpKeyList.Add(sPath);
				}
			}
			if(0 != tmpKeyList.Count){
				for(int i=0; i<tmpKeyList.Count; i++){
					_streamFileItemInfoMap.Remove(tmpKeyList[i]);
				}
			}
			tmpKeyList = null;
		}
		
		//加载依赖表
		string str = "dependencies.ab";
		// The persistent copy is read only if the merged persistent list still names it, which
		// means it differs from the streaming copy.
		string filepath = Define.PERSISTENT_DATA_PATH + str;
		if(!_persistentFileItemInfoMap.ContainsKey(str)){
			filepath = Define.STREAM_ASSETS_PATH + str;
		}
		ab = AssetBundle.LoadFromFile(filepath);
		string txtDependenceMap = (ab.LoadAsset("dependencies") as TextAsset).text;
		_dependenceMap = PluginsUtil.ParseDependenceMap(txtDependenceMap);
		ab.Unload(true); //只用于卸载assetbundle文件，不影响已经被加载的资源
	}

	static void DumpLoadedAbPaths(object obj)
	{
	}

	//判断是否在持久化列表中
	public static bool IsInPersistent(string fullPath)
	{
		return _persistentFileItemInfoMap.ContainsKey(fullPath);
	}

	int _loadPathType=0; //0:streaming, 1:persistent, 2:server
	/// <summary>
	/// Set by TryLoad; only then does LoadCo load every asset and run callbacks. Entries opened
	/// only as dependencies of another entry just open their bundle.
	/// </summary>
	bool _isLoadingMain = false;
	bool _isWaitLoading = false; //是否在等待载入表里
	string _path;
	string _pathWithoutExtension;
	WWW _w3 = null; //保存w3，下载中可以获得progress
	//按顺序 下载存储阶段， 解码阶段 | 异步读取阶段， 加载阶段
	AssetBundleCreateRequest _assetBundleCreateRequese = null;
	AssetBundleRequest _assetBundleRequest = null; 
	/// <summary>
	/// Non-null with _isLoading false means the entry is ready for GetAsset and for callbacks to
	/// run at once.
	/// </summary>
	AssetBundle _assetBundle;
	/// <summary>
	/// True from the start of the first load request until LoadCo ends; while it is set, a plain
	/// Release keeps the bundle.
	/// </summary>
	bool _isLoading = false;
	/// <summary>
	/// Counts this entry's own AddRef calls plus those of every entry that lists it as a transitive
	/// dependency.
	/// </summary>
	int _ref = 0;
	List<AssetInfo> _directDependenceList;
	List<AssetInfo> _allDependenceList;
	/// <summary>
	/// Kept at the same length as _callbackAssetName; index i pairs a callback with the asset name
	/// it asked for.
	/// </summary>
	List<Action<Object, string>> _callbackList;
	List<string> _callbackAssetName;
	List<Action<Dictionary<string, Object>>> _callbackAllAssetsList;
	/// <summary>
	/// Holds loaded assets by name; the "" key holds the default asset.
	/// </summary>
	Dictionary<string, Object> _assetMap;
	bool _isInvalid = false; //如果加载失败，被置为true

	static IEnumerator LoadCo(AssetInfo assetInfo)
	{
		_loadingNum ++;
		string fullPath = null;
		// Type 0 reads the streaming copy, 1 the persistent copy, and anything else the server
		// URL.
		if(0 == assetInfo._loadPathType){
			fullPath = Define.STREAM_ASSETS_PATH + assetInfo._path;
		}else if(1 == assetInfo._loadPathType){
			fullPath = Define.PERSISTENT_DATA_PATH + assetInfo._path;
		}else{
			fullPath = Define.STREAM_ASSETS_URL + assetInfo._path;
		}
		AssetBundle ab = null;
		AssetBundleCreateRequest abcReq = null;

		if(2 == assetInfo._loadPathType){
			WWW w3 = null;
			if(0 == _freeW3Stack.Count){
				w3 = new WWW(fullPath);
			}else{
				w3 = _freeW3Stack.Pop();
				w3.InitWWW(fullPath, null, null);
			}
			assetInfo._w3 = w3;
			assetInfo._isLoading = true; //下载过程开始
			yield return w3;
			assetInfo._w3 = null;
			byte[] bytes = w3.bytes;
			w3.Dispose();
			_freeW3Stack.Push(w3);
			//解码后异步加载
			int decodeLen = Mathf.Min(bytes.Length, Define.DECODE_LEN);
			int mod = Define.VEST_BS.Length;
			for(int i=0; i<decodeLen; i++){
				bytes[i] ^= Define.VEST_BS[i%mod];
			}
			abcReq = AssetBundle.LoadFromMemoryAsync(bytes);
			assetInfo._assetBundleCreateRequese = abcReq;
			yield return abcReq;
			ab = abcReq.assetBundle;
		}else{
			abcReq = AssetBundle.LoadFromFileAsync(fullPath);
			assetInfo._assetBundleCreateRequese = abcReq;
			assetInfo._isLoading = true; //下载过程开始
			yield return abcReq;
			ab = abcReq.assetBundle;
		}

		// OnAssetsLoaded runs while _isLoading is still true, which is why it calls Release with
		// force so the failed request state is cleared.
		if(null == ab){
			assetInfo.OnAssetsLoaded(false);
			assetInfo._assetBundleCreateRequese = null;
			assetInfo._isLoading = false;
			_loadingNum --;
			TryLoadNext();
			yield break;
		}
		assetInfo._assetBundle = ab;
		// Dependency-only loads skip LoadAllAssetsAsync and OnAssetsLoaded, so they stay open with
		// no asset map and no callbacks run.
		if(assetInfo._isLoadingMain){
			AssetBundleRequest abReq = ab.LoadAllAssetsAsync();
			assetInfo._assetBundleRequest = abReq;
			yield return abReq;
			assetInfo.OnAssetsLoaded(true);
			//已经不需要了 释放
			assetInfo._assetBundleRequest = null;
		}
		assetInfo._assetBundleCreateRequese = null;
		assetInfo._isLoading = false;
		_loadingNum --;
		TryLoadNext();
	}

	void OnAssetsLoaded(bool isSucceed)
	{
		//无引用且未被保留 或者依赖未载入完毕 则卸载
		if((0 == _ref && !_delayReleaseMap.Contains(_path) && !_donotReleaseMap.Contains(_path)) || !IsDirectDependenciesLoaded()){
			// Drops the result when nobody holds or keeps the path, or when a direct dependency is
			// no longer open; Release also throws away pending callbacks unrun.
			Release(true);
			return;
		}

		// Marking the entry invalid lets IsDirectDependenciesLoaded skip it, so dependents can
		// still load; pending callbacks run with null assets.
		if(!isSucceed){
			Log.LogError(_path + "文件加载失败");
			_isInvalid = true;
			CallbackAll();
			Release(true);
			return;
		}
		Object[] al = _assetBundleRequest.allAssets;
		if(0 != al.Length){
			if(null == _assetMap){
				_assetMap = new Dictionary<string, Object>();
			}
			// For itemIcon paths the "" key takes the second loaded asset, otherwise the first;
			// the loop then indexes every asset by name, and with duplicate names the last one
			// wins.
			if(_assetType == AssetType.itemIcon)
			{
                _assetMap[""] = al[1];
			}else{
				_assetMap[""] = al[0];
			}
			for(int i=0; i<al.Length; i++){
				Object asset = al[i];
				_assetMap[asset.name] = asset;
			}
		}
		if(_isLoadingMain)
		{
			// Catching here keeps a callback exception from ending LoadCo early, which would leave
			// _loadingNum raised and the queue stalled.
			try{
				CallbackAll();
			}catch(Exception ex){
				Log.LogErrorNoStack(string.Format("{0}\n{1}\n{2}", ex.Message, _path, ex.StackTrace));
			}
			_isLoadingMain = false;
		}
	}

	//执行这个函数的情况 1 加载完毕 2加载失败(此时会执行Release)
	void CallbackAll()
	{
		// Whole-map callbacks run first, then per-name ones through GetAsset, which may load an
		// asset by name; with no bundle open they get null.
		if(null!=_callbackAllAssetsList){
			for(int i=0; i<_callbackAllAssetsList.Count; i++){
				_callbackAllAssetsList[i](_assetMap);
			}
			_callbackAllAssetsList.Clear();
		}
		if(null != _callbackList){
			for(int i=0; i<_callbackList.Count; i++){
				Object asset = GetAsset(_callbackAssetName[i]);
				_callbackList[i](asset, _pathWithoutExtension);
			}
			_callbackList.Clear();
			_callbackAssetName.Clear();
		}
	}

	/// <summary>
	/// Callbacks and cached assets are always cleared; Unload(true) also destroys objects loaded
	/// from the bundle.
	/// </summary>
	private void Release(bool force=false)
	{
		if(null != _callbackList)
		{
			_callbackList.Clear();
			_callbackAssetName.Clear();
		}
		if(null != _assetMap)
		{
			_assetMap.Clear();
		}

        //NOTE loading时不释放ab，除非force
        if(!_isLoading || force)
        {
            if(null != _assetBundle)
            {
                _assetBundle.Unload(true);
                _assetBundle = null;
            }
        }
	}

    //最多 _maxLoadingNum 个同时载入
    //IMPORTANT 依赖列表如果没加载则不加载，这样只等依赖加载完毕后再加载可以保证完整性
    static void TryLoadNext()
    {
    	// Queued entries are dropped when unreferenced and unkept, already loading, or already
    	// open. Entries waiting on a direct dependency keep their slot, so a later call finds them
    	// again.
    	if(_loadingNum >= _maxLoadingNum)
    			return;
    	for(int i=0; i<_waittingLoadList.Count; ){
    		AssetInfo assetInfo = _waittingLoadList[i];
    		assetInfo._isWaitLoading = false; //无论如何先设置为not waitingLoad等待读取
    		if((0 == assetInfo._ref && !_delayReleaseMap.Contains(assetInfo._path) && !_donotReleaseMap.Contains(assetInfo._path))
    				|| assetInfo._isLoading || null != assetInfo._assetBundle){
    			_waittingLoadList.RemoveAt(i);
    		}else if(assetInfo.IsDirectDependenciesLoaded()){
    			_waittingLoadList.RemoveAt(i);
				MonoBehaviour mb = Main.Instance;
				mb.StartCoroutine(LoadCo(assetInfo));
    			// StartCoroutine runs LoadCo up to its first yield straight away, so _loadingNum
    			// already counts this load when it is checked here.
    			if(_loadingNum >= _maxLoadingNum){
    				return;
    			}
    		}else{
    			i++;
    		}
    	}
    }

	/// <summary>
	/// Only direct dependencies are checked, since each of them could only have opened after its
	/// own direct dependencies; invalid ones count as loaded.
	/// </summary>
	bool IsDirectDependenciesLoaded()
	{
		if(null == _directDependenceList){
			return true;
		}
		for(int i=0; i<_directDependenceList.Count; i++){
			AssetInfo assetInfo = _directDependenceList[i];
			if(assetInfo._isInvalid){
				continue;
			}
			if(assetInfo._isLoading || null == assetInfo._assetBundle){
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The load path is persistent if the file is listed there, otherwise server when USE_CODE_AB
	/// is set, otherwise streaming.
	/// </summary>
	AssetInfo(string path)
	{
		_path = path;
		if(Util.StartsWithSimple(path, "ui/itemicon", 0))
		{
			_assetType = AssetType.itemIcon;
		}
		else if(Util.StartsWithSimple(path, "ui/singlesprite", 0))
		{
			_assetType = AssetType.singleSprite;
		}
		if(_persistentFileItemInfoMap.ContainsKey(_path)){
			_loadPathType = 1;
		}else if(Define.USE_CODE_AB){
            _loadPathType = 2;
		}else{
			_loadPathType = 0;
		}
		//扫描所有依赖项并记录
		List<string> directDependenceList = GetDirectDependenceList(path);
		if(null != directDependenceList){
			_directDependenceList = new List<AssetInfo>(directDependenceList.Count);
			string p = "";
			for(int i=0; i<directDependenceList.Count; i++){
				p = directDependenceList[i];
				_directDependenceList.Add(AssetInfo.Get(p, true));
			}
			List<string> allDependenceList = GetAllDependenceList(path);
			_allDependenceList = new List<AssetInfo>(allDependenceList.Count);
			for(int i=0; i<allDependenceList.Count; i++){
				p = allDependenceList[i];
				_allDependenceList.Add(AssetInfo.Get(p, true));
			}
		}
	}

	//获取资源自身的依赖项 不会加载资产包
	static List<string> GetDirectDependenceList(string path)
	{
		// Returns the list stored in the dependency table itself, so callers must not change it.
		if(!_dependenceMap.ContainsKey(path)){
			return null;
		}
		return _dependenceMap[path];
	}

	//获取完全的依赖列表 但不包括自身 不会加载资产包
	static List<string> GetAllDependenceList(string path)
	{

		List<string> list = new List<string>();
		GetAllDependenceList(path, list);
		_tmpStrMap.Clear();
		return list;
	}

	/// <summary>
	/// Adds dependencies after their own, so deeper ones come first and each appears once; with A
	/// needing B and B needing C, A gets [C, B].
	/// </summary>
	static void GetAllDependenceList(string path, List<string> allDependenceList){
		List<string> directDependenceList = GetDirectDependenceList(path);
		if(null != directDependenceList){
			for(int i=0; i<directDependenceList.Count; i++){
				string directPath = directDependenceList[i];
				GetAllDependenceList(directPath, allDependenceList);
				if(!allDependenceList.Contains(directPath)){
					allDependenceList.Add(directPath);
				}
			}
		}
	}

	public Object GetAsset(string assetName)
	{
		// Returns null while the bundle is not open, even if assets were cached before.
		if(null == _assetBundle){
			return null;
		}
		//优先从字典中获取Asset
		if(null != _assetMap && _assetMap.ContainsKey(assetName)){
			return _assetMap[assetName];
		}
		//如果索引为空，那默认按文件名加载
		bool addBlank = false;
		// An empty name derives the file name from the text between the last '/' and the first
		// '.'; for "ui/panel/login.ab" that is Substring(9, 5), "login". itemIcon and singleSprite
		// paths skip fixed extra character counts after the slash.
		if("" == assetName)
		{
			addBlank = true;
			int pos = _path.LastIndexOf('/');
			int extendPos = _path.IndexOf('.');
			if(_assetType == AssetType.itemIcon)
			{
				assetName = _path.Substring(pos+10, extendPos-pos-10);
			}
			else if(_assetType == AssetType.singleSprite)
			{
				assetName = _path.Substring(pos+14, extendPos-pos-14);
			}
			else
			{
				assetName = _path.Substring(pos+1, extendPos-pos-1);
			}
		}
		Object asset = null;
		// itemIcon assets are loaded as Sprite; other types load the first asset of that name.
		if(_assetType == AssetType.itemIcon)
		{
			asset = _assetBundle.LoadAsset(assetName, typeof(Sprite));
		}
		else
		{
			asset = _assetBundle.LoadAsset(assetName);
		}
		if(null == asset)
		{
			return null;
		}
		// A successful load is cached under its name and, when it was derived from an empty name,
		// under "" as well.
		if(null == _assetMap){
			_assetMap = new Dictionary<string, Object>();
		}
		_assetMap[assetName] = asset;
		if(addBlank)
		{
			_assetMap[""] = asset;
		}
		return asset;
	}

	public int GetRef()
	{
		return _ref;
	}

	/// <summary>
	/// Each call adds one to this entry and to every transitive dependency, so a dependency shared
	/// by two held entries counts 2.
	/// </summary>
	public void AddRef()
	{
		//添加/移除计数时 依赖资源的计数也会添加/移除
		if(_isDispose)
			return;
		_ref ++;
		if(null != _allDependenceList){
			for(int i=0; i<_allDependenceList.Count; i++){
				_allDependenceList[i]._ref ++;
			}
		}
	}

	//release操作在移除当前资源 和 释放依赖资源时顺带执行 如果当前加载中 则在加载完毕后应该再检查是否release此，因为加载完毕后此依赖ref变为0所以不再会被release一次
	public void RemoveRef()
	{
		// Each call takes one from this entry and from every transitive dependency, mirroring
		// AddRef.
		if(_isDispose)
			return;
		_ref --;
		if(_ref<0){
			Log.LogError(_path + "资源引用计数错误! ref: " + _ref);
		}
		if(null != _allDependenceList){
			for(int i=0; i<_allDependenceList.Count; i++){
				AssetInfo assetInfo = _allDependenceList[i];
				assetInfo._ref --;
			}
		}
		//避免播放时 所有依赖计数为0则被卸载，没有 则等播放完成后再卸载
		if(0 == _ref && !_delayReleaseMap.Contains(_path) && !_donotReleaseMap.Contains(_path)){
			// Dependencies at zero that are not kept are unloaded, and this entry too if no load
			// is running; otherwise OnAssetsLoaded checks again once loading ends.
			if(null != _allDependenceList){
				for(int i=0; i<_allDependenceList.Count; i++){
					AssetInfo assetInfo = _allDependenceList[i];
					if(0 == assetInfo._ref && !_delayReleaseMap.Contains(assetInfo._path) && !_donotReleaseMap.Contains(assetInfo._path) && !_isLoading){
						assetInfo.Release();
					}
				}
			}
			if(!_isLoading)
			{
				Release();
			}
		}
	}

	/// <summary>
	/// Runs the callback at once when the bundle is open and idle, otherwise queues it until
	/// CallbackAll.
	/// </summary>
	public void AddAllCallback(Action<Dictionary<string, Object>> callback) 
	{
		if(null == callback)
			return;

		if(null != _assetBundle && !_isLoading){
			callback(_assetMap);
			return;
		}
		if(null == _callbackAllAssetsList){
			_callbackAllAssetsList = new List<Action<Dictionary<string, Object>>>();
		}
		_callbackAllAssetsList.Add(callback);
	}

	//IMPORTANT 通过OnNotFind方案不能灵活实现searchpath搜索当前目录, 因此调整为AddCallback时手动指定文件名, 尽量确保不冲突
	public void SetPathWithoutExtension(string pathWithoutExtension)
	{
		// Passed as the second argument of every AddCallback callback and as the payload of the
		// loadLackAsset event.
		_pathWithoutExtension = pathWithoutExtension;
	}

	/// <summary>
	/// The asset name is resolved by GetAsset when the callback runs; "" asks for the default
	/// asset.
	/// </summary>
	public void AddCallback(Action<Object, string> callback, string assetName)
	{
		if(null == callback)
			return;

		if(null != _assetBundle && !_isLoading){
			callback(GetAsset(assetName), _pathWithoutExtension);
			return;
		}
		if(null == _callbackList){
			_callbackList = new List<Action<Object, string>>();
			_callbackAssetName = new List<string>();
		}
		_callbackList.Add(callback);
		_callbackAssetName.Add(assetName);
	}

	public void TryLoad()
	{
		//如果已经加载到内存则不再加载
		if(!_isLoading && null != _assetBundle)
			return;

		//判断自身是否和依赖项都存在 否则直接return
		//这个判断结果有可能是true->false，因为持久化文件可能删除
		if(!HasAssets(_path)){
			// Missing files run the pending callbacks with null assets and send loadLackAsset, but
			// the entry is not marked invalid, so a later call may try again.
			CallbackAll();
			EventManager.Send(EventEnum.loadLackAsset, _pathWithoutExtension);
			return;
		}

		//自身可以加载
		//加载自身 和 所有未加载的依赖资源
		_isLoadingMain = true;
		// _isWaitLoading keeps an entry from being queued twice by overlapping TryLoad calls;
		// TryLoadNext clears it when it next looks at the entry.
		if(null != _allDependenceList)
		{
			for(int i=0; i<_allDependenceList.Count; i++)
			{
				AssetInfo assetInfo = _allDependenceList[i];
				if(null == assetInfo._assetBundle && !assetInfo._isWaitLoading)
				{
					assetInfo._isWaitLoading = true;
					_tmpAssetInfoList.Add(assetInfo);
				}
			}
		}
		if(null == _assetBundle && !_isWaitLoading){
			_tmpAssetInfoList.Add(this);
		}
		for(int i=0; i<_tmpAssetInfoList.Count; i++){
			_waittingLoadList.Add(_tmpAssetInfoList[i]);
		}
		_tmpAssetInfoList.Clear();
		TryLoadNext();
	}

	//获取self和依赖的添加进度综合
	public float GetTotalProgress()
	{
		// Self and every transitive dependency weigh the same; self at 0.5 with dependencies at 1
		// and 0 gives 1.5 / 3 = 0.5.
		if(!_isLoading && null != _assetBundle)
			return 1;
		float total = 1;
		float progress = GetProgress();
		if(null != _allDependenceList)
		{
			total += _allDependenceList.Count;
			for(int i=0; i<_allDependenceList.Count; i++)
			{
				progress += _allDependenceList[i].GetProgress();
			}
		}
		return progress / total;
	}

	//获取self资源的添加进度 [0, 1]
	float GetProgress()
	{
		// An open, idle bundle counts as 1; stages that have not started yet count as 0.
		if(!_isLoading && null != _assetBundle)
			return 1;
		// Server loads give 0 to 0.4 for the download, 0.4 to 0.7 for opening and 0.7 to 1 for
		// asset loading; local loads split the range evenly, so an asset request at 0.6 gives 0.8.
		if(2 == _loadPathType){
			if(null == _w3 && null == _assetBundleCreateRequese && null == _assetBundleRequest)
				return 0;
			if(null != _assetBundleRequest)
				return 0.7f + 0.3f * _assetBundleRequest.progress;
			if(null != _assetBundleCreateRequese)
				return 0.4f + 0.3f * _assetBundleCreateRequese.progress;
			return 0.4f * _w3.progress;
		}
		if(null == _assetBundleCreateRequese && null == _assetBundleRequest)
			return 0;
		if(null != _assetBundleRequest)
			return 0.5f + 0.5f * _assetBundleRequest.progress;
		return 0.5f * _assetBundleCreateRequese.progress;
	}
}
