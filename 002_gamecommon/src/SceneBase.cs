/*
 * Builds, loads and tears down a game map and holds the walkability grid that movement queries
 * read. Create picks a SceneBase subclass from the map config's type and id, and Init then reads
 * the configs and resolves the prefab and lightmap asset paths. LoadScene reuses a pooled or kept
 * prefab instance or loads one asynchronously, and it also parses the block grid and loads the
 * lightmaps. Dispose then releases, pools or keeps the instance. The grid, scene path, lightmap
 * path and several flags are static, so they carry over from one scene object to the next. Callers
 * must follow the order Create, Init, LoadScene, Dispose.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneBase 
{
	private const float NUM_MAX = 1000f;
	/// <summary>
	/// Tolerance below which two coordinates count as equal. GetXLastWalkable also treats any slope
	/// within this value of zero as a horizontal move.
	/// </summary>
	private const float NUM_MIN = 0.001f;

	/// <summary>
	/// Slope used when x does not change. GetYLastWalkable treats any slope whose magnitude is at
	/// least this value as a vertical move and only checks the endpoints.
	/// </summary>
	private const float SLOP_MAX = 1000f;
	/// <summary>
	/// Slope used when z does not change. It lies within NUM_MIN, so GetXLastWalkable takes its
	/// horizontal shortcut for such moves.
	/// </summary>
	private const float SLOP_MIN = 0.001f;

	/// <summary>
	/// Recycle ids of prefab instances pushed to RecycleManager with a keep time, oldest first.
	/// LoadScene trims this list to its newest entry whenever the pool has no instance for the
	/// current scene.
	/// </summary>
	private static List<int> _keepPrefabList = new List<int>();
	private static List<int> _keepLightmapList = new List<int>();
	
	private SceneType _sceneType;
	private SceneSubType _sceneSubType;
    public ConfigMapconfig _configMapConfig;

    protected List<RoleBase> objList;
	private RoleControl _roleControl;
	private int _sceneId;
	private ConfigMap _configMap;
	/// <summary>
	/// Seconds summed from Time.deltaTime by Update since this object was built. CanControl uses it
	/// to block input for the first 5 seconds in the guild elite battle map.
	/// </summary>
	private float sceneExitTime = 0.0f;
	public virtual int CurObNum { get { return 0; } }
	
	/// <summary>
	/// False when there is no main role, when that role is locked, or during the first 5 seconds of
	/// the guild elite battle map. Otherwise it is the inverse of BanControl.
	/// </summary>
	public virtual bool CanControl
	{
		get
		{
			if(RoleControl.MainRole != null)
			{
				if(RoleControl.MainRole.RoleBaseData.playerLockState == PlayerLockState.Lock)
				{
					return false;
				}

				if(IDStaticDefine.MAP_GuildEliteBattleScene == SceneId && sceneExitTime <= 5.0f)
				{
					return false;
				}

				return !RoleControl.MainRole.BanControl;
			}
			return false;
		}
	}
	
	#region 场景数据

	private string _sceneName;
	private string _folderName;
	private string _lightmapName;
	private static string _scenePath;
	/// <summary>
	/// Grid size parsed from the block data. Cells are stored row by row, so cell (x, z) sits at
	/// index x + z * _width.
	/// </summary>
	private static int _width = 0;
	private static int _height = 0;
	/// <summary>
	/// One value per cell, parsed from digit characters. GetBlockType reads these values, and
	/// CanWalk treats only 1 as walkable.
	/// </summary>
	private static List<byte> _pathInfoList = new List<byte>();

	private static bool _isSimpleScene = false;
	private SceneModel _model;

	/// <summary>
	/// Pool key taken from the final scene path, so the plain and "_simple" variants use separate
	/// pools.
	/// </summary>
	private static int _prefabRecycleId;
	private static int _lightmapRecycleId;

	private  HashSet<int> _walkableFlagMap;

	/// <summary>
	/// Static, so firstLoadedScene is sent only at the first scene instantiation while this static
	/// keeps its value.
	/// </summary>
	public static bool _isFirst = true;

	/// <summary>
	/// Makes Dispose run only once. It also makes the asynchronous prefab and lightmap callbacks
	/// drop their results once the scene is disposed.
	/// </summary>
	private  bool _isDispose = false;

	protected GameObject _goScene = null;

	//记住相同场景地图预置体的位置
	private static Dictionary<string, Vector3> _scenePosMap = new Dictionary<string, Vector3>();
	#endregion

	#region 静态方法
	/// <summary>
	/// Does no pathfinding setup. It only invokes the callback at once when one is given.
	/// </summary>
	public static void InitPathfindingData(System.Action callback = null)
	{
		if(callback != null)
			callback();
	}
	#endregion 

	public virtual void Update()
	{
		if(sceneExitTime < float.MaxValue)
		{
			sceneExitTime += Time.deltaTime;
		}
	}

	/// <summary>
	/// Loads the "pathfindingdata/{name}.txt.ab" bundle synchronously and copies out the text of
	/// the asset named name. It then unloads the bundle together with its loaded assets, which is
	/// fine because the string has already been copied.
	/// </summary>
	protected string GetBlockData(string name)
	{
		AssetBundle bundle = ResourceManager.LoadAssetBundleSync(string.Format("pathfindingdata/{0}.txt.ab", name));
		TextAsset text = bundle.LoadAsset(name) as TextAsset;
		string data = text.text;

		bundle.Unload(true);

		return data;
	}

	/// <summary>
	/// Returns null when the id has no map config or its type is neither main nor copy. Example: a
	/// main-type config with id 139 gives a SceneHunte, and a copy-type config with id 222 or 231
	/// gives a SceneMoba. Init is not called here.
	/// </summary>
	public static SceneBase Create(int sceneId)
	{
		//获取地图配置
		ConfigMapconfig configMapConfig = ConfigManager.GetConfig<ConfigMapconfig>(sceneId);
		if (configMapConfig == null)
		{
			Log.LogError("不存在ID为： " + sceneId + " 的配置数据，检查MapConfig表！");
			return null;
		}
		
		SceneBase scene = null;
		SceneType sceneType = (SceneType)configMapConfig.Type;
		#region create
		switch(sceneType)
		{
		case SceneType.main:
			if(sceneId == SceneConst.Scene_Hunte)
			{
				scene = new SceneHunte(sceneId);
			}
			else 
			{
				scene = new SceneMain(sceneId);
			}
			break;
		case SceneType.copy:
			if(sceneId == SceneConst.Scene_Moba_5v5 || sceneId == SceneConst.Scene_Moba_3v3)
			{
				scene = new SceneMoba(sceneId);
			}
			else if(sceneId == SceneConst.Scene_Hunte_Fight)
			{
				scene = new SceneHunteFightCopy(sceneId);
			}
			else
			{
				scene = new SceneCopy(sceneId);
			}
			break;

		default:
			Log.LogError("未知场景类型: " + configMapConfig.Type);
			break;
		}
		#endregion
		
		return scene;
	}
	public SceneType SceneType
	{
		get
		{
			return _sceneType;
		}
	}
	public SceneSubType SceneSubType
	{
		get
		{
			return _sceneSubType;
		}
	}
	public int SceneId
	{
		get
		{
			return _sceneId;
		}
	}
	public ConfigMap configMap
	{
		get{ return _configMap; }
	}
	private Dictionary<byte, byte> _char2ByteMap = new Dictionary<byte, byte>()
	{
		{(byte)'0', 0},
		{(byte)'1', 1}
	};
	/// <summary>
	/// Stores only the id. All config-driven state is filled in by Init.
	/// </summary>
	public SceneBase(int sceneId)
	{
		this._sceneId = sceneId;
	}
	//场景预制体的路径,文件夹名与资源名相同
	public  string ScenePath
	{
		get{ return _scenePath; }
	}
	public  bool IsSimpleScene
	{
		get{ return _isSimpleScene; }
	}
	//初始化
	public virtual void Init()
	{
		// The map config for _sceneId must exist, because its mapResourceId is read to fetch the
		// ConfigMap before any null check.
		_walkableFlagMap = new HashSet<int>();
		//模型
		_model = ModelManager.Get<SceneModel>();
		//控制
		_roleControl = ControlManager.Get<RoleControl>();
		//地图配置(UIMap表)
		_configMapConfig = ConfigManager.GetConfig<ConfigMapconfig>(_sceneId);
		//地图配置(MapName表)
		_configMap = ConfigManager.GetConfig<ConfigMap>(_configMapConfig.mapResourceId);
		_sceneType = (SceneType)_configMapConfig.Type;
		_sceneSubType = (SceneSubType)_configMapConfig.subType;

		_walkableFlagMap.Add(_configMapConfig.WalkableLayer);

		//角色地图信息
		_roleControl.GetMapObjs(_configMapConfig);
		
		//预制体路径
		_folderName = configMap.FolderName;
		_sceneName = configMap.ResName;
		_lightmapName = configMap.lightmapName;
		// Example: FolderName "a" and ResName "b" give "scenes/a/prefab/b".
		_scenePath = string.Format("scenes/{0}/prefab/{1}", _folderName, _sceneName);
		
		// Example: folder "a" and lightmapName "L" give "scenes/a/L/lightmap_L.tex".
		string lightmapPath = string.Format("scenes/{0}/{1}/lightmap_{2}.tex", _folderName, _lightmapName, _lightmapName);
		_isSimpleScene = false;
		//如果没有对应的地图，就使用简版地图
		if(!ResourceManager.HasAssets(_scenePath) || !ResourceManager.HasAssets(lightmapPath))
		{
			// If either the prefab or the lightmap asset is missing, the "_simple" prefab is used.
			// LoadScene then skips lightmaps altogether.
			_isSimpleScene = true;
			
			_scenePath += "_simple";
		}
		else
		{
			// Stored in a static field, so Dispose and LoadLightmaps see the same path.
			_lightmapPath = lightmapPath;
		}

		_prefabRecycleId = RecycleManager.GetRecycleId(_scenePath);
		EventManager.Send(EventEnum.onSceneInited, _sceneId);

		if(_configMapConfig != null)
		{
			if(_configMapConfig.ID == SceneConst.Scene_SyncPvp)
			{
				EventManager.Send(EventEnum.OnPVPOpenLoadingView);
			}
			else if(SceneControl.IsInMobaScene)
			{
				EventManager.Send(EventEnum.EnterMobaMap);
			}
		}
	}
	/// <summary>
	/// Only the first call does any work. With disposePrefab set, a nonzero keepTime pools the
	/// instance for that long, while zero destroys it and releases the reference taken in
	/// LoadPrefab. With no instance, the reference is still released. Without disposePrefab, the
	/// instance is kept in _keepGoScene in low-memory mode or pooled for 10 seconds otherwise.
	/// </summary>
	public virtual void Dispose(bool disposePrefab, bool disposeLightmap, float keepTime = 0)
	{
		if(_isDispose)
			return;

		_isDispose = true;

		EventManager.Send(EventEnum.onSceneDispose, _sceneId);
		if(disposePrefab)
		{
			_keepGoScene = null;
			
			if(null != _goScene)
			{
                if (0 != keepTime)
                {
                    // Removing and then adding moves the id to the end of the list without
                    // creating duplicates, which keeps the list ordered oldest first.
                    _keepPrefabList.Remove(_prefabRecycleId);
                    _keepPrefabList.Add(_prefabRecycleId);
                    RecycleManager.PushUnityObj(_prefabRecycleId, _goScene, _scenePath, keepTime);
                }
                else
                {
                    GameObject.DestroyImmediate(_goScene);
                    ResourceManager.RemoveRef(_scenePath);
                }
			}
			else
			{
				ResourceManager.RemoveRef(_scenePath);
			}
			// Static, so this also clears the path that LoadProgress reads.
			_scenePath = null;
		}
		else if(null != _goScene)
		{
			if(Define._isLowMemory)
			{
				_keepGoScene = _goScene;
			}
			else
			{
                RecycleManager.PushUnityObj(_prefabRecycleId, _goScene, _scenePath, 10f);
			}
		}


		// Clearing _isLoadedLightmaps makes the next LoadScene reload lightmaps even when
		// isSameLightmap is true.
		if(disposeLightmap && _lightmapPath != null)
		{
			_isLoadedLightmaps = false;

			LightmapSettings.lightmaps = null;

            ResourceManager.RemoveRef(_lightmapPath);
			_lightmapPath = null;
		}
		_configMap = null;
		_roleControl = null;
		_sceneId = 0;
		EventManager.Send(EventEnum.afterSceneDispose, _sceneId);
	}

    /// <summary>
    /// In low-memory mode this holds the previous scene instance between scenes, and LoadScene
    /// reuses it instead of asking the pool.
    /// </summary>
    private static GameObject _keepGoScene;
    /// <summary>
    /// Requires Init to have run, since it returns early without a ConfigMap. Render settings are
    /// applied first. A fresh prefab is then loaded asynchronously, or a reused one is handed
    /// straight to OnInstantiatedScene, and lightmaps are loaded last.
    /// </summary>
    public void LoadScene(bool isSamePrefab, bool isSameLightmap)
	{
		EventManager.Send(EventEnum.onLoadScene);

        if (_configMap == null)
        {
            Log.LogError("null == configMap: " + _sceneId);
            return;
        }

		Main.Instance.MainCamCtrl.SetThirdPersonCamera();

		LoadRenderSetting();
		
		GameObject prefab = null;
		if(Define._isLowMemory)
		{
			prefab = _keepGoScene;
		}
		else
		{
			prefab = RecycleManager.PopGo(_prefabRecycleId);
            // On a pool miss, older kept prefabs are evicted until one is left. Example: the list
            // [3, 7, 9] loses 3 and then 7, which leaves 9.
            if (null == prefab && _keepPrefabList.Count > 1)
            {
                while (_keepPrefabList.Count > 1)
                {
                    RecycleManager.RemoveUnityObj(_keepPrefabList[0]);
                    _keepPrefabList.RemoveAt(0);
                }
            }
		}

        if (null == prefab)
		{
			// The grid is parsed before the asynchronous load starts, so it is ready before
			// OnPrefabLoaded runs.
			LoadBlockInfo(_sceneName);
			LoadPrefab();
        }
        else
        {
			EventManager.Send(EventEnum.onLoadingSceneAsset, _sceneName);

			// When isSameLightmap is true, the static grid from the previous load is kept as it
			// is.
			if(!isSameLightmap)
			{
				LoadBlockInfo(_sceneName);
			}

			// Restores the position first recorded for this asset path, in case the reused
			// instance was moved.
			if(_scenePosMap.ContainsKey(_scenePath))
			{
				prefab.transform.position = _scenePosMap[_scenePath];
			}

			OnInstantiatedScene(prefab);
        }

		if(!_isSimpleScene)
		{
			if(!isSameLightmap || !_isLoadedLightmaps)
			{
				LoadLightmaps();
			}
		}
    }

	/// <summary>
	/// The data has the form "width,height,cells". Example: "3,2,101110" gives width 3, height 2
	/// and cells [1,0,1,1,1,0], since (byte)'1' % '0' = 49 % 48 = 1. Any comma after the second one
	/// ends the cell data. The list is cleared first, so missing data leaves every cell unwalkable.
	/// </summary>
	private void LoadBlockInfo(string resName)
	{
        _pathInfoList.Clear();
		string data = GetBlockData(resName);

		if(data == null)
		{
			Log.LogError("地图阻挡数据丢失: " + resName);
			return;
		}

		int index = 0;
		int start = 0;
		//xsize,ysize,xxxx
		for(int i = 0; i < data.Length; i++)
		{
			if(',' == data[i])
			{
				if(0 == index)
				{
					_width = StringUtil.Str2Int(data.Substring(start, i - start));
				}
				else if(1 == index)
				{
					_height = StringUtil.Str2Int(data.Substring(start, i - start));
				}
				
				index++;
				start = i + 1;
			}
			else if(index == 2)
			{
				_pathInfoList.Add((byte)((byte)data[i] % '0'));
			}
		}
	}

	/// <summary>
	/// Works on the x/z plane and returns the furthest point reached with y set to 0.
	/// </summary>
	public Vector3 GetLastWalkable(Vector3 src, Vector3 dst)
	{
		Vector2 src2D = new Vector2(src.x, src.z);
		Vector2 dst2D = new Vector2(dst.x, dst.z);

		bool canThrough = true;
		dst2D = GetLastWalkable(src2D, dst2D, out canThrough);

		return new Vector3(dst2D.x, 0, dst2D.y);
	}

	/// <summary>
	/// True only when both the row scan and the column scan reach dst without meeting a blocked
	/// cell.
	/// </summary>
	public bool CanThrough(Vector3 src, Vector3 dst)
	{
		bool canThrough = true;
		Vector2 src2D = new Vector2(src.x, src.z);
		Vector2 dst2D = new Vector2(dst.x, dst.z);

		dst2D = GetLastWalkable(src2D, dst2D, out canThrough);

		return canThrough;
	}

	/// <summary>
	/// Steps x by one unit from src toward dst and takes z from the line, returning each sampled
	/// cell as (x, 3, z). Example: src (0,0) to dst (2,1) has slope 0.5 and count 3, giving
	/// (0,3,0), (1,3,0) and (2,3,1).
	/// </summary>
	public List<Vector3> GetLineThroughGrids(Vector2 src, Vector2 dst)
	{
		List<Vector3> throughGrids = new List<Vector3>();

		float srcX = src.x;
		float srcZ = src.y;
		float dstX = dst.x;
		float dstZ = dst.y;

		bool isSameX = Mathf.Abs(dstX - srcX) < NUM_MIN;
		bool isSameZ = Mathf.Abs(dstZ - srcZ) < NUM_MIN;

		if(isSameX)
		{
			if(isSameZ)
			{
				throughGrids.Add(src);

				return throughGrids;
			}
		}

		float slope = 0f;

		if(isSameX)
		{
			slope = SLOP_MAX;
		}
		else if(isSameZ)
		{
			slope = SLOP_MIN;
		}

		else
		{
			slope = (dstZ - srcZ) / (dstX - srcX);
		}

		int count = Mathf.Abs((int)dstX - (int)srcX) + 1;
		count = Mathf.Max(count, 2);
		int stepX = dstX - srcX >= 0 ? 1 : -1;

		float curX = srcX;

		for(int i = 0; i < count; i++)
		{
			// Once x reaches or passes dst, it is clamped so the last sample lands exactly on dst.
			if((dstX - curX) * (dstX - srcX) <= 0)
			{
				curX = dstX;
			}

			//y - dstZ = slope(x - dstX)
			float curZ = (float)((curX - dstX) * slope + dstZ);
			int intCurX = (int)curX;
			int intCurZ = (int)curZ;
			
			throughGrids.Add(new Vector3(intCurX, 3, intCurZ));
			
			curX += stepX;
		}

		return throughGrids;
	}

	/// <summary>
	/// Row-major index. Example: with width 100, (5, 2) gives 205.
	/// </summary>
	public int GetGridIndex(int x, int z)
	{
		return z * _width + x;
	}

	public int GetGridIndex(float x, float z)
	{
		// Rounds the combined value instead of truncating each axis.
		return (int)System.Math.Round(z * _width + x);
	}
	
	public int  GetWidth()
	{
		return _width;
	}

	/// <summary>
	/// The same point returns dst, with canThrough set to the walkability of the src cell.
	/// Otherwise it runs a scan over z rows and a scan over x columns. canThrough is true only if
	/// both scans clear, and the stop point nearer to src is returned.
	/// </summary>
	private Vector2 GetLastWalkable(Vector2 src, Vector2 dst, out bool canThrough)
	{
		float srcX = src.x;
		float srcZ = src.y;
		float dstX = dst.x;
		float dstZ = dst.y;

		int ix = (int)srcX;
		int iz = (int)srcZ;

		canThrough = true;

		bool isSameX = Mathf.Abs(dstX - srcX) < NUM_MIN;
		bool isSameZ = Mathf.Abs(dstZ - srcZ) < NUM_MIN;

		if(isSameX)
		{
			if(isSameZ)
			{
				canThrough = CanWalk(ix, iz);//如果是同一个点
				return dst;
			}
		}
	
		float slope = 0;

		if(isSameX)
		{
			slope = SLOP_MAX;
		}
		else if(isSameZ)
		{
			slope = SLOP_MIN;
		}
		else
		{
			slope = (dstZ - srcZ) / (dstX - srcX);
		}

		bool throughX, throughZ;
		Vector2 lastWalkableA = GetXLastWalkable(src, dst, slope, out throughX);
		Vector2 lastWalkableB = GetYLastWalkable(src, dst, slope, out throughZ);

		canThrough = throughX && throughZ ? true : false;

		Vector2 result = (lastWalkableA - src).sqrMagnitude > (lastWalkableB - src).sqrMagnitude ? lastWalkableB : lastWalkableA;

        return result;
	}

	/// <summary>
	/// A near-horizontal slope only checks the two endpoints. Otherwise z steps one row at a time,
	/// with at least 2 samples, and x comes from the line. Cells (x, z) and (x, z-1) are both
	/// tested. When blocked, the result backs off to just inside the previous row: moving up and
	/// blocked at row 5 gives z 4.9, while moving down and blocked at row 1 gives z 2.1.
	/// </summary>
	private Vector2 GetXLastWalkable(Vector2 src, Vector2 dst, float slop, out bool canThrough)
	{
		if(slop >= -NUM_MIN && slop <= NUM_MIN)
		{
			if(CanWalk(src) && CanWalk(dst))
			{
				canThrough = true;
				return dst;
			}

			canThrough = false;
			return src;
		}

		float srcX = src.x;
		float srcZ = src.y;
		float dstX = dst.x;
		float dstZ = dst.y;
		
		int count = Mathf.Abs((int)dstZ - (int)srcZ) + 1;
		count = Mathf.Max(count, 2);
		int step = dstZ - srcZ >= 0 ? 1 : -1;

		float curZ = srcZ;

		for(int i = 0; i < count; i++)
		{
			if((dstZ - curZ) * (dstZ - srcZ) < 0)
			{
				curZ = dstZ;
			}

			//x - dstX = (z - dstZ) / slop
			float curX = (float)((curZ - dstZ) / slop + dstX);
			int intCurX = (int)curX;
			int intCurZ = (int)curZ;

			if(!CanWalk(intCurX, intCurZ) || !CanWalk(intCurX, intCurZ - 1))
			{
				float resultZ = srcZ;
				float resultX = srcX;

				float disa = step == 1 ? 0.1f : 1.1f;
				resultZ = intCurZ - step * disa;
				// If the block is hit within 0.1 of the start, the result stays at srcZ, so the
				// mover does not step backward.
				if(Mathf.Abs(srcZ - curZ) < 0.1)
				{
					resultZ = srcZ;
				}
				resultX = (resultZ - dstZ) / slop + dstX;

				canThrough = false;

				return new Vector2(resultX, resultZ);
			}

			curZ += step;
		}

		canThrough = true;
		return dst;
	}

	/// <summary>
	/// This mirrors GetXLastWalkable along x. A near-vertical slope only checks the endpoints.
	/// Otherwise cells (x, z) and (x-1, z) are tested one column at a time, and a block backs off
	/// to x - 0.1 when moving right or x + 1.1 when moving left.
	/// </summary>
	private Vector2 GetYLastWalkable(Vector2 src, Vector2 dst, float slop, out bool canThrough)
	{
		if(slop <= -SLOP_MAX || slop >= SLOP_MAX)
		{
			if(CanWalk(src) && CanWalk(dst))
			{
				canThrough = true;
				return dst;
			}
			canThrough = false;
			return src;
		}

		float srcX = src.x;
		float srcZ = src.y;
		float dstX = dst.x;
		float dstZ = dst.y;
		
		int count = Mathf.Abs((int)dstX - (int)srcX) + 1;
		count = Mathf.Max(count, 2);
		int step = dstX - srcX >= 0 ? 1 : -1;

		float curX = srcX;

		for(int i = 0; i < count; i++)
		{
			if((dstX - curX) * (dstX - srcX) < 0)
			{
				curX = dstX;
			}

			//z - dstZ = slop * (x - dstX)
			float curZ = (float)((curX - dstX) * slop + dstZ);
			int intCurX = (int)curX;
			int intCurZ = (int)curZ;


			if(!CanWalk(intCurX, intCurZ) || !CanWalk(intCurX - 1, intCurZ))
			{
				float resultX = srcX;
				float resultZ = srcZ;

				float disa = step == 1 ? 0.1f : 1.1f;
				resultX = intCurX - step * disa;
				if(Mathf.Abs(srcX - curX) < 0.1)
				{
					resultX = srcX;
				}
				resultZ = (resultX - dstX) * slop + dstZ;

				canThrough = false;


				return new Vector2(resultX, resultZ);
			}

			curX += step;
		}
		
		canThrough = true;
		return dst;
	}

	/// <summary>
	/// Empty hooks that subclasses override.
	/// </summary>
	public virtual void CheckRoleCanPut(RoleBase roleBase,bool IsChangeP= true)
	{
		
	}
	
	public virtual void CheckRoleCanPutByInt(uint uid)
	{

	}
	
	public bool CanWalk(Vector2 pos)
	{
		// The casts truncate toward zero, so -0.5 maps to cell 0.
		return CanWalk((int)pos.x, (int)pos.y);
	}

	public bool CanWalk(int x, int y)
	{
		int blockType = GetBlockType(x, y);
		return 1 == blockType;
	}

	/// <summary>
	/// Returns 0, meaning blocked, for coordinates beyond the width or height and for indexes
	/// outside the parsed list. Example: with width 100, (5, 2) reads index 205.
	/// </summary>
	public int GetBlockType(int x, int y)
	{
		if(x > _width || y > _height) return 0;

		int index = x + y * _width;

		if(index < 0 || index >= _pathInfoList.Count)
		{
			return 0;
		}

		return _pathInfoList[index];
	}

	public void SetBlockType(int x, int z, byte blockType)
	{
		// The cell must lie inside the grid, because the list indexer throws otherwise.
		int index = GetGridIndex(x, z);
		_pathInfoList[index] = blockType;
	}
	//修改地图阻挡数据(1为可通行，0为不可通行)
	public void SetBlocksType(float centerX, float centerZ, byte blockType, float radius = 0f, int count = 20)
	{
		// A radius near zero marks a single cell. Otherwise only count points on the circle's edge
		// are marked, not its interior. Example: count 20 gives a point every 18 degrees, so
		// radius 2 around (10, 10) marks (12, 10) at 0 degrees and (10, 12) at 90 degrees.
		if(System.Math.Abs(radius) < 0.001f)
		{
			SetBlockType((int)centerX, (int)centerZ, blockType);
			return;
		}

		float curCornar = 0f;
		float cornarInterval = 360f / count;

		for(int i = 0; i < count; i++)
		{
			float curRadin = curCornar / 180 * Mathf.PI;
			float curX = centerX + radius * Mathf.Cos(curRadin);
			float curZ = centerZ + radius * Mathf.Sin(curRadin);
			curCornar += cornarInterval;

			SetBlockType((int)System.Math.Round(curX), (int)System.Math.Round(curZ), blockType);
		}
	}

	public int GetNodeCount()
	{
		return _pathInfoList.Count;
	}

	//返回的是以pos为中心的周围可走格子中的一个
	public Vector3 GetRandomWalkablePos(Vector3 pos, float near = 0.4f, float far = 1.1f)
	{
		Vector2 pos2D = GetRandomWalkablePos(new Vector2(pos.x, pos.z), near, far);
		return new Vector3(pos2D.x, 0f, pos2D.y);
	}

	/// <summary>
	/// Makes up to 10 tries. Each offsets both axes by a random size between near and far with a
	/// random sign. If no try lands on a walkable cell, pos itself is returned.
	/// </summary>
	public Vector2 GetRandomWalkablePos(Vector2 pos, float near, float far)
	{
		int tryTimes = 10;
		Vector2 result;

		do
		{
			float rangeX = Random.Range(near, far);
			if (Random.value < 0.5f) rangeX = -rangeX;
			float rangeZ = Random.Range(near, far);
			if (Random.value < 0.5f) rangeZ = -rangeZ;

			Vector2 offset = new Vector2(rangeX, rangeZ);
			result = pos + offset;



			if(CanWalk(result))
			{
				break;
			}

			tryTimes--;
		}while(tryTimes > 0);

		if(tryTimes <= 0)
		{
			result = pos;
		}

		return result;
	}

	/// <summary>
	/// Instantiates the loaded prefab and runs OnInstantiatedScene first. It then records the first
	/// position seen for this url, destroys every non-Terrain child under "collision" and
	/// static-batches the scene. Batching is skipped if a "staticBatched" child exists, for simple
	/// scenes and in low-memory mode.
	/// </summary>
	private void OnPrefabLoaded(Object obj, string url)
	{
		if(_isDispose)
			return;
		
		GameObject go = GameObject.Instantiate(obj) as GameObject;

        OnInstantiatedScene(go);

        Transform transform = go.transform;

		if(!_scenePosMap.ContainsKey(url))
		{
			_scenePosMap.Add(url, go.transform.position);
		}

		Transform collision = transform.FindChild("collision");

		if(null != collision)
		{
			int terrainLayer = LayerMask.NameToLayer("Terrain");
			
			for(int i = 0; i < collision.childCount; i++)
			{
				Transform child = collision.GetChild(i);

				if(child.gameObject.layer == terrainLayer)
				{
					continue;
				}

				GameObject.Destroy(child.gameObject);
			}
		}

		if(!transform.Find("staticBatched") && !_isSimpleScene && !Define._isLowMemory)
		{
			StaticBatchingUtility.Combine(go);
		}
	}

	/// <summary>
	/// Shared by the fresh-load and reuse paths. It sets _goScene before calling InitSceneEnd and
	/// before sending onSceneLoaded.
	/// </summary>
	private void OnInstantiatedScene(GameObject go)
	{
		EventManager.Send(EventEnum.onInstantiateScene, _sceneName);

		_goScene = go;

		if(_isFirst)
		{
			_isFirst = false;
			EventManager.Send(EventEnum.firstLoadedScene, _sceneId);
		}

		InitSceneEnd();

		EventManager.Send(EventEnum.onSceneLoaded, _sceneName);
	}

	public float LoadProgress
	{
		get
		{
			return ResourceManager.GetTotalProgress(_scenePath);
		}
	}

	private void LoadPrefab()
	{	
		// This reference is released by Dispose when disposePrefab is set.
		ResourceManager.AddRef(_scenePath, false);

		ResourceManager.LoadAsset(_scenePath, OnPrefabLoaded);
		
		EventManager.Send(EventEnum.onLoadingSceneAsset, _sceneName);
	}

	public string LightmapPath
	{
		get
		{
			return _lightmapPath;
		}
	}

	private static string _lightmapPath = null;
	private static bool _isLoadedLightmaps = false;
	/// <summary>
	/// Takes a reference on the lightmap asset and loads all of its textures. The callback skips
	/// entries with an empty key and non-texture entries, then sorts the textures by name before
	/// assigning them. Renderers refer to lightmaps by index, so this order decides which texture
	/// each index gets.
	/// </summary>
	private void LoadLightmaps()
	{
        _lightmapRecycleId = RecycleManager.GetRecycleId(_lightmapPath);

		//对应的地图存储的数据，中间又被卸载了。所以需要再向资源管理器申请
        ResourceManager.AddRef(_lightmapPath, false);

        ResourceManager.LoadAllAssets(_lightmapPath, delegate(Dictionary<string, Object> map) {
			if(null == map || _isDispose)
				return;

            Dictionary<string, Object>.Enumerator it = map.GetEnumerator();

            List<LightmapData> datas = new List<LightmapData>(map.Count);

			while(it.MoveNext())
			{
				if("" == it.Current.Key)
					continue;

				Texture2D tex = it.Current.Value as Texture2D;
				if(null == tex)
					continue;

				LightmapData lightmap = new LightmapData();
				lightmap.lightmapLight = tex;
				datas.Add(lightmap);
			}
			_isLoadedLightmaps = true;

			datas.Sort(delegate(LightmapData a, LightmapData b) {
				return a.lightmapLight.name.CompareTo(b.lightmapLight.name);
			});

			LightmapSettings.lightmaps = datas.ToArray();
		});
	}

	/// <summary>
	/// Applies ambient light, fog, halo and flare settings from the map's render config. A missing
	/// config only turns fog off and leaves the other settings unchanged.
	/// </summary>
	void LoadRenderSetting()
	{
		ConfigRendersettings config = ConfigManager.GetConfig<ConfigRendersettings>(_configMap.RenderId);
		if(config != null)
		{
			RenderSettings.ambientLight = new Color(config.AmbientLight[0], config.AmbientLight[1], config.AmbientLight[2]);
			RenderSettings.fog = config.fog == 1 ? true : false;
			RenderSettings.fogColor = new Color(config.fogColor[0], config.fogColor[1], config.fogColor[2]);
			RenderSettings.fogDensity = config.FogDensity;
			RenderSettings.fogEndDistance = config.LinearFogEnd;
			RenderSettings.fogStartDistance = config.LinearFogStart;
			RenderSettings.fogMode = (FogMode)config.FogMode;
			RenderSettings.haloStrength = config.HaloStrength;
			RenderSettings.flareFadeSpeed = config.FlareFadeSpeed;
			RenderSettings.flareStrength = config.FlareStrength;
		}
		else 
		{
			RenderSettings.fog = false;
		}
	}

	public void ResetFog()
	{
		LoadRenderSetting();
	}

	/// <summary>
	/// Disabling fog leaves the start and end distances unchanged.
	/// </summary>
	public void SetFog(bool enableFog, float startDis, float endDis)
	{
		RenderSettings.fog = enableFog;

		if(!enableFog)
		{
			return;
		}

		RenderSettings.fogStartDistance = startDis;
		RenderSettings.fogEndDistance = endDis;
	}

    public bool IsMapDamageCountByBoss()
    {
        if (_configMapConfig == null)
        {
            return false;
        }
        else
        {
            // Only a config value of 1 means true.
            return _configMapConfig.isdamagecountbyboss == 1 ? true : false;
        }
    }

    /// <summary>
    /// Called once per instantiation, after _goScene is set and before onSceneLoaded is sent.
    /// </summary>
    protected virtual void InitSceneEnd()
    {
        
    }
}
