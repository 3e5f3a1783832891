/*
 * Lazily fetches Android objects from Java and caches them in static fields, each getter building
 * on the one before: the current Unity activity, then its package manager, then this app's
 * application info, then that info's metaData bundle. GetMetaData and ConstChannel read packaging
 * values from that bundle. PlatformId and GameId read static string fields of a separate SDK
 * config class. Each value is fetched on first access and reused afterwards.
 */
using UnityEngine;

public class PluginsJavaHelper
{
	static private AndroidJavaObject _activity;
	static private AndroidJavaObject _packageManager;
	static private AndroidJavaObject _applicationInfo;
	static private AndroidJavaObject _metaData;
	static private string _constChannel;
	static private int _platformId;
	static private string _gameId;
	
	// 当前的Activity(Android)
	static public AndroidJavaObject Activity {
		get {
			if (_activity == null) {
				AndroidJavaClass unityPlayer	= new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				_activity 						= unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
			}

			return _activity;
		}
	}
	
	// PackageManager类(Android)
	static public AndroidJavaObject PackageManager {
		get {
			if (_packageManager == null) {
				_packageManager = Activity.Call<AndroidJavaObject> ("getPackageManager");
			}

			return _packageManager;
		}
	}
	
	// 应用程序信息(Android)
	static public AndroidJavaObject ApplicationInfo {
		get {
			if (_applicationInfo == null) {
				// 128 is Android's PackageManager.GET_META_DATA flag; without it the returned info
				// carries no metaData bundle.
				_applicationInfo = PackageManager.Call<AndroidJavaObject> ("getApplicationInfo", Application.bundleIdentifier, 128);
			}

			return  _applicationInfo;
		}
	}
	
	// 打包信息读取(Android)
	static public AndroidJavaObject MetaData {
		get {
			if (_metaData == null) {
				_metaData = ApplicationInfo.Get<AndroidJavaObject> ("metaData");
			}

			return _metaData;
		}
	}

	// 获取打包信息(Android)
	static public T GetMetaData<T>(string name) {
		string methodName 	= "";
		System.Type type 	= typeof(T);
		// Only int maps to getInt; string and any other T use getString.
		if (type == typeof (string)) {
			methodName = "getString";
		} else if(type == typeof(int)) {
			methodName = "getInt";
		}
		else {
			methodName = "getString";
		}

		return MetaData.Call<T>(methodName, name);
	}
	
	// 获取渠道ID
	static public string ConstChannel {
		get {
			if(_constChannel == null) {
				// The channel is stored as an int, so Bundle.getInt returns 0 when the key is
				// absent, and that 0 becomes "1" below.
				_constChannel = GetMetaData<int> ("com.ssjj.fnsdk.CHANNEL").ToString();
				
				if(_constChannel == null) {
					_constChannel = "";
				} else if ("0" == _constChannel)// 360渠道包要加壳，需要找专属渠道，专属添加为1,如果是0，要改成1
				{
					_constChannel = "1";
				} 
			}

			return _constChannel;
		}
	}

	static private AndroidJavaClass AndroidFNConfig {
		get {
			if(_androidFnConfig == null) {
				_androidFnConfig = new AndroidJavaClass("com.ssjj.fnsdk.platform.FNConfig");
			}

			return _androidFnConfig;
		}
	}

	static private AndroidJavaClass _androidFnConfig = null;

	// FN的平台ID(Android)
	static public int PlatformId {
		get {
			// Zero means not yet loaded, so a configured value of "0" is re-read on every access;
			// int.Parse throws if the field is not numeric.
			if (_platformId == 0)
			{
				_platformId = int.Parse(AndroidFNConfig.GetStatic<string> ("fn_platformId"));
			}

			return _platformId;
		}
	}

	// FN的游戏ID(Android)
	static public string GameId {
		get {
			if (_gameId == null)
			{
				_gameId = AndroidFNConfig.GetStatic<string> ("fn_gameId");
			}

			return _gameId;
		}
	}
}
