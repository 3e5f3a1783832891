/*
 * Bridges the game and a native platform SDK. Most static methods pass a native method name and
 * arguments to PluginSDK.Call and ignore or return the result. Setup attaches SDKListenerAndroid
 * to a persistent sdkManager object; that listener receives the SDK's callbacks and feeds them
 * back into this class. ParseUser fills the static account fields, SetSupportMethods records which
 * native methods exist, and Execute hands each callback to subscribers registered through Regist
 * by SDKEnum value. All state is static and shared across the process, so Setup has to run before
 * the callbacks can arrive. SDKMethod lists native method names as string constants.
 */
using System.Collections.Generic;
using UnityEngine;

public static class SDK
{
	/// <summary>
	/// Guards Setup so the listener component is added once per process, however many times Setup
	/// is called.
	/// </summary>
	private static bool _started;

	/// <summary>
	/// Maps a native method name to its support flag, filled by SetSupportMethods. It is readonly
	/// and created at load, so it is never null, and a later report for the same name replaces the
	/// earlier flag.
	/// </summary>
	private static readonly Dictionary<string, bool> _supportFunction = new Dictionary<string, bool>();

	/// <summary>
	/// Cached numeric platform id. 0 also means "not parsed yet"; see platformID.
	/// </summary>
	private static int _platformID;

	/// <summary>
	/// Latched init flag: once a native query reports true, it stays true and the native side is
	/// not asked again.
	/// </summary>
	private static bool _isSDKDone = false;

	/// <summary>
	/// Reused buffer for the '&amp;'-separated parts of the last login message. ParseUser creates
	/// it with three slots on first use; after that, each call overwrites only the slots its
	/// message fills.
	/// </summary>
	public static string[] strUserArr;

	/// <summary>
	/// SDK 是否初始化完毕
	/// </summary>
	public static bool isSDKDone
	{
		// Until init has been reported done, each read of this property may make a native call.
		get { return GetIsSdkInitDone(); }
	}

	/// <summary>
	/// 平台ID
	/// </summary>
	public static int platformID
	{
		// Parses PluginSDK.platformID on first read. A parsed value of 0 looks the same as "not
		// parsed", so in that case the string is parsed again on every read. A null platform
		// string leaves the result at 0.
		get
		{
            if (_platformID == 0 && PluginSDK.platformID != null )
				_platformID = StringUtil.Str2Int(PluginSDK.platformID);

			return _platformID;
		}
	}

	/// <summary>
	/// 平台名字
	/// </summary>
	public static string platformName
	{
		get { return PluginSDK.platformName; }
	}

	/// <summary>
	/// 是否从SDK登录成功
	/// </summary>
	public static bool isSDKLogin { get; internal set; }

	/// <summary>
	/// 用户账户id
	/// </summary>
	public static string uid { get; private set; }

	/// <summary>
	/// 角色id
	/// </summary>
	public static string gameId { get; private set; }

	/// <summary>
	/// 用户声称（比如虎牙昵称）
	/// </summary>
	public static string name { get; private set; }

	/// <summary>
	/// 登录选项
	/// </summary>
	public static string loginMsg { get; private set; }

	/// <summary>
	/// 账户额外信息
	/// </summary>
	public static string accountExtInJson { get; private set; }

	/// <summary>
	/// 用户Token
	/// </summary>
	public static string verifyToken { get; private set; }

	/// <summary>
	/// 游戏会话ID，不一定有
	/// </summary>
	public static string sessionId { get; private set; }

	/// <summary>
	/// 时间戳
	/// </summary>
	public static string timeStamp { get; private set; }

#region 以下属性暂时在华为的版本里面未使用.
	public static string time { get; private set; }

	public static string flag { get; private set; }

	public static string cm { get; private set; }

	public static string server { get; private set; }
#endregion

	/// <summary>
	/// 游戏启动的方法
	/// </summary>
	public static void Setup()
	{
		// The flag is set before any work, so a second call returns at once, even if the first
		// call failed partway.
		if (_started)
			return;
		_started = true;
		// An existing sdkManager object is reused as it is. Only an object created here is marked
		// DontDestroyOnLoad, which keeps the listener alive across scene loads.
		GameObject kSdkManager = GameObject.Find("sdkManager");
		if (null == kSdkManager)
		{
			kSdkManager = new GameObject("sdkManager");
			Object.DontDestroyOnLoad(kSdkManager);
		}
		// Adding the component to this active object runs the listener's Awake at once, which
		// sends the native onMainInit and initSupportMethod calls.
		kSdkManager.AddComponent<SDKListenerAndroid>();
	}

	/// <summary>
	/// Reads the parts split on PluginSDK.SeparatorChar as name/flag pairs. For example, the parts
	/// [login, true, pay, FALSE] give login=true and pay=false. Only the text "true", in any letter
	/// case, counts as supported. An odd number of parts makes arr[i + 1] run past the end and
	/// throw IndexOutOfRangeException, after the earlier pairs have been stored.
	/// </summary>
	public static void SetSupportMethods(string msg)
	{
		string[] arr = msg.Split(PluginSDK.SeparatorChar);
		for (int i = 0; i < arr.Length; i += 2)
		{
			string methodName = arr[i];
			string isSupport = arr[i + 1];
			bool supportFunction = isSupport.Equals("true", System.StringComparison.OrdinalIgnoreCase);
			// Uses indexer assignment, so a repeated name keeps its last flag instead of throwing
			// as Add would.
			_supportFunction[methodName] = supportFunction;
		}
	}

	public static bool IsSupport(string functionName)
	{
		return _supportFunction != null && _supportFunction.ContainsKey(functionName) && _supportFunction[functionName];
	}


	/// <summary>
	/// Splits a login message on '&amp;' into at most three parts. From each part it keeps the text
	/// after the first PluginSDK.KeyValueSeparatorChar. Parts map by position to name, uid and
	/// accountExtInJson; cases 3 to 6 only run if strUserArr has been replaced by a longer array. A
	/// null msg throws at msg.Length after loginMsg has already been set.
	/// </summary>
	public static void ParseUser(string msg)
	{
		loginMsg = msg;
		if (strUserArr == null)
		{
			strUserArr = new string[3];
		}
		// start marks where the current part begins, and index is the slot it goes into.
		int start = 0;
		int index = 0;
		for (int i = 0; i < msg.Length; i++)
		{
			if ('&' == msg[i])
			{
				// The '&' itself is left out, so two adjacent '&' give an empty part.
				string tempValue = msg.Substring(start, i - start);
				strUserArr[index] = tempValue;
				index++;
				start = i + 1;
			}
			// Checked after each character. Once two separators are found the loop ends, so
			// "a&b&c&d" yields the parts "a", "b" and "c&d".
			if (2 == index)
			{
				break;
			}
		}
		// The tail after the last '&' consumed always goes into slot index. If a message has fewer
		// than two '&', the higher slots still hold text from an earlier call and those fields are
		// set again from it. On the first call those slots are null and are skipped below.
		strUserArr[index] = msg.Substring(start);

		// Logs at error level on every call. The length shown is that of the buffer, not the
		// number of parts found.
		Debug.LogError(string.Format("ParseUser Length: {0}", strUserArr.Length));
		for (int i = 0; i < strUserArr.Length; i++)
		{
			// A null slot is skipped and its field left as it was. A part without the separator
			// gives an empty value rather than the whole part.
			if (strUserArr[i] == null)
				continue;
			int tempIndex = strUserArr[i].IndexOf(PluginSDK.KeyValueSeparatorChar);
			string tempValue = string.Empty;
			if (tempIndex >= 0)
			{
				// Everything after the first separator is kept, so a value may itself contain the
				// separator.
				tempValue = strUserArr[i].Substring(tempIndex + 1);
			}
			// Position alone decides the field; the key text before the separator is never
			// checked.
			switch (i)
			{
				case 0:
					//name
					name = tempValue;
					break;
				case 1:
					//userId
					uid = tempValue;
					break;
				case 2:
					//accountExt
					accountExtInJson = tempValue;
					break;
				case 3:
					//verifyToken
					verifyToken = tempValue;
					break;
				case 4:
					//timeStamp
					timeStamp = tempValue;
					break;
				case 5:
					//游戏会话id(不同平台存储值的 key 不一样，具体参考 SDK 出的文档）
					sessionId = tempValue;
					break;
				case 6:
					//游戏 id
					gameId = tempValue;
					break;
			}
		}
		// The login is marked done even when some parts lacked a separator and gave empty fields.
		isSDKLogin = true;
	}

	/// <summary>
	/// Resets only the login message, uid, name, extra account data and the login flag.
	/// verifyToken, timeStamp, sessionId, gameId and the strUserArr buffer keep their last values.
	/// </summary>
	public static void ClearAccountData()
	{
		loginMsg = null;
		uid = null;
		name = null;
		accountExtInJson = null;
		isSDKLogin = false;
	}

	/// <summary>
	/// Replaces the parsed uid locally, then sends the new value to the native side as fixUID.
	/// </summary>
	public static void SetConfirmUID(string confirmUID)
	{
		uid = confirmUID;
		Call("fixUID", uid);
	}

	#region sdk操作

	// 用户登录之后，api调用过程中的报错。
	// 游戏过程中有事件
	// 游戏初始状态：SDK是否初始化完成、SDK是否登录、
	public static void Regist(SDKEnum sdkEvent, System.Action<string> act)
	{
		// Event ids reach PluginSDK as the SDKEnum's int value, so Regist, UnRegist and Execute
		// have to use the same enum member for a subscriber to be reached.
		PluginSDK.Regist((int)sdkEvent, act);
	}

	//取消注册
	public static void UnRegist(SDKEnum sdkEvent, System.Action<string> act)
	{
		PluginSDK.UnRegist((int)sdkEvent, act);
	}

	/// <summary>
	/// SDKListenerAndroid uses this to pass native callbacks on to subscribers; msg defaults to
	/// null for events that carry no payload.
	/// </summary>
	public static void Execute(SDKEnum sdkEvent, string msg = null)
	{
		PluginSDK.Execute((int)sdkEvent, msg);
	}

	/// <summary>
	/// The non-generic form returns a float; the void wrappers below discard it.
	/// </summary>
	public static float Call(string funName, params object[] args)
	{
		return PluginSDK.Call(funName, args);
	}

	/// <summary>
	/// Typed form, used where the native result matters, as in the channel, init state, network
	/// type and cutout queries.
	/// </summary>
	public static T Call<T>(string funcName, params object[] args)
	{
		return PluginSDK.Call<T>(funcName, args);
	}

	public static void SetDebug(bool debug)
	{
		// The flag is sent as the text "true" or "false", not as a bool.
		Call("setDebug", debug ? "true" : "false");
	}

	public static void SetGoName(string name)
	{
		Call("setGoName", name);
	}

	public static void InitSDK()
	{
		Call("initSDK");
	}

	//退出游戏
	public static void QuitGame()
	{
		Call("quitGame");
	}

	public static void InitSupportMethod()
	{
		Call("initSupportMethod");
	}

	public static void CheckUpdate()
	{
		Call("checkUpdate");
	}

	public static void Login()
	{
		// The request is logged at error level before the native login call.
		Debug.LogError("请求SDK登入接口：Login()");
		Call("login");
	}

	/// <summary>
	/// 登出当前账号
	/// </summary>
	public static void Logout()
	{
		Call("logout");
	}

	//切换账号
	public static void SwitchUser()
	{
		Call("switchUser");
	}

	/// <param name="productName"> 商品名称</param>
	/// <param name="productDesc">商品描述</param>
	/// <param name="price">商品价格</param>
	/// <param name="productCount">商品数量</param>
	/// <param name="rate">金额转元宝比率</param>
	/// <param name="productId">商品id</param>
	/// <param name="coinName">游戏币（元宝）名称</param>
	/// <param name="serverId">服务器ID</param>
	/// <param name="roleName">角色名称</param>
	/// <param name="roleId">角色id</param>
	/// <param name="level">角色等级</param>
	/// <param name="callbackInfo">备注</param>
	public static void Pay(string productName, string productDesc, string price, string productCount, int rate,
		string productId, string coinName, string serverId, string roleName, string roleId, 
		string level, string callbackInfo)
	{
		// Arguments are passed by position, so their order has to match the native pay method.
		// rate is the only argument that is not a string.
		Call("pay", productName, productDesc, price, productCount, rate, productId, coinName, serverId, roleName, roleId,
			level, callbackInfo);
	}

	//显示悬浮窗
	public static void ShowFloatBar()
	{
		Call("showFloatBar");
	}

	//隐藏悬浮窗
	public static void HideFloatBar()
	{
		Call("hideFloatBar");
	}

	//显示用户中心
	public static void ShowUserCenter()
	{
		Call("showUserCenter");
	}

	//显示游戏中心
	public static void ShowGameCenter()
	{
		Call("showGameCenter");
	}

	//显示论坛
	public static void ShowBBS()
	{
		Call("showBBS");
	}

	public static void ShowExitDialog()
	{
		Call("showExitDialog");
	}

	public static string GetFNChannel()
	{
		return Call<string>("GetFNChannel");
	}

	public static string GetConstChannel()
	{
		// Unlike GetFNChannel, this reads AndroidJavaUtil.ConstChannel without calling the SDK.
		return AndroidJavaUtil.ConstChannel;
	}

	/// <summary>
	/// Android 用的标记 SDK 是否已经初始化完毕（还包括 isSdkInitDone 字段，做用相同）
	/// </summary>
	/// <returns></returns>
	public static bool GetIsSdkInitDone()
	{
		// Only a false cache triggers the native query, so while init is unfinished each read
		// costs one native call.
		if(!_isSDKDone)
		{
			_isSDKDone = Call<bool>("GetIsSdkInitDone");
		}

		return _isSDKDone;
	}

	//游戏开始前 Hook
	public static void LogBeforeLogin()
	{
	}

	public static void LogLogin(string uid, string serverName, string playerName, string playerLevel)
	{
		// Only uid is forwarded; serverName, playerName and playerLevel are accepted but not sent.
		Call("logLogin", uid);
	}

	public static void LogSelectServer(string level, string name,string serverId)
	{
		// Native arguments go in the order level, name, serverId, as in this signature.
		Call("logSelectServer", level, name,serverId);
	}

	public static void LogCreateRole(string roldId, string roleName, string serverId, string serverName)
	{
		Call("logCreateRole", roldId, roleName, serverId, serverName);
	}

	public static void LogEnterGame(string roldId, string roleName, string roleLevel, string serverId, string serverName)
	{
		Call("logEnterGame", roldId, roleName, roleLevel, serverId, serverName);
	}

	public static void LogRoleLevel(string roleLevel, string serverId, string serverName, string roleId, string playerName)
	{
		// serverName, roleId and playerName are accepted but not forwarded.
		Call("logRoleLevel", roleLevel, serverId); //这里与接口文档不一样
	}

	public static void DeleteUserInfo()
	{
	}

	//重启游戏
	public static void RestartApp()
	{
		Call("restartApp");
	}

	#region 讯飞SDK

	//开始讲话
	public static void StartTalk(string audioPath)
	{
	}

	//结束讲话
	public static void StopTalk()
	{
	}

	//取消讲话
	public static void CancelTalk()
	{
	}

	#endregion

	#region  播放本地音乐

	//播放本地声音
	public static void PlaySound(string path)
	{
	}

	//播放内置音效
	public static void PlayLocalVoice()
	{
		Call("playLocalVoice");
	}

	//停止播放音乐
	public static void StopSound()
	{
	}

	#endregion

	/// <summary>
	/// android:content 显示的内容
	/// android:strMaxLength 最大输入长度
	/// android:inputStartX 输入框的起始X位置
	/// android:inputStartY 输入框的起始Y位置
	/// android:fontSize  输入框的文字大小
	/// android:inputWidth 输入框的宽度
	/// android:inputHeight 输入框的高度
	/// </summary>
	/// <param name="content"></param>
	/// <param name="strMaxLength"></param>
	/// <param name="inputStartX"></param>
	/// <param name="inputStartY"></param>
	/// <param name="fontSize"></param>
	/// <param name="inputWidth"></param>
	/// <param name="inputHeight"></param>
	public static void ShowEditorBox(string content, string strMaxLength,
		string inputStartX, string inputStartY, string fontSize,
		string inputWidth, string inputHeight)
	{
		Call("showEditBox", content, strMaxLength, inputStartX, inputStartY, fontSize, inputWidth, inputHeight);
	}

	public static void HideEditorBox()
	{
		Call("hideEditBox");
	}

	/// <summary>
	/// 定位
	/// </summary>
	public static void GetLocation()
	{
	}

	/// <summary>
	/// 从相册选择照片
	/// </summary>
	public static void SelectImage(int type, int count)
	{
		Call("SelectImage", type, count);
	}

	public static void TakePhotoOnly(string path)
	{
		Call("TakePhotoOnly", path);
	}

	public static void CompressImgByScale(string sourPath, string desPath, int width, int height, int quality)
	{
		Call("CompressImgByScale", sourPath, desPath, width, height, quality);
	}

	public static void CompressImage(string path, int i)
	{
		Call("CompressImage",path, i);
	}

	/// <summary>日志输出</summary>
	/// <param name="condition"></param>
	/// <param name="stackTrace"></param>
	public static void NSLog(string condition, string stackTrace)
	{
		Call("showLog", condition, stackTrace);
	}

	public static int GetNetworkType()
	{
		return Call<int>("getNetworkType");
	}

	public static void SendGiftCode(string code, string roleName)
	{
		Call("sendGiftCode", code, roleName);
	}

	public static int GetTotalUsedMemKb()
	{
		// Reads this process's memory through Android APIs. UnityPlayer.currentActivity gives the
		// activity, its ACTIVITY_SERVICE system service is the ActivityManager, and
		// getProcessMemoryInfo returns one Debug.MemoryInfo per pid passed.
		var unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaClass contextClass = new AndroidJavaClass("android.content.Context");
		var context = contextClass.GetStatic<string>("ACTIVITY_SERVICE");
		var serviceObj = currentActivity.Call<AndroidJavaObject>("getSystemService", context);
		int currentProcessThreadId = new AndroidJavaClass("android.os.Process").CallStatic<int>("myPid");
		AndroidJavaObject process = null;
		// The pid array is wrapped in an object[] so that it reaches Java as one int[] argument
		// instead of being spread out as params.
		object[] parameters = new object[1] { new int[1] { currentProcessThreadId } };
		process = serviceObj.Call<AndroidJavaObject[]>("getProcessMemoryInfo", parameters)[0];

		// Element 0 belongs to the single pid requested; getTotalPrivateDirty gives its private
		// dirty memory in kilobytes.
		return process.Call<int>("getTotalPrivateDirty");
	}

    public static bool IsUseCodeAB()
    {
        return false;
    }

	#region 华为平台

	public static void HW_LogSelectServer(string serverId)
	{
		Call("HW_LogSelectServer", serverId);
	}

	public static void HW_LogFinishGuide(string contentId)
	{
		Call("HW_LogFinishGuide", contentId);
	}

	public static void HW_LogPaySuccess(string rmbNum)
	{
		Call("HW_LogPaySuccess", rmbNum);
	}

	public static void HW_LogLoadStartBeforeLogin()
	{
		Call("HW_LogLoadStartBeforeLogin");
	}

	public static void HW_LogLoadFinishBeforeLogin()
	{
		Call("HW_LogLoadFinishBeforeLogin");
	}

	public static void HW_LogClickEnterGame()
	{
		Call("HW_LogClickEnterGame");
	}

	public static void HW_LogRoleLogin(string roleName)
	{
		Call("HW_LogRoleLogin", roleName);
	}

	/// <summary>
	/// 将游戏角色绑定到华为SDK游戏中心账户，确保玩家更换手机后能够通过华为SDK登陆账号找回游戏角色
	/// </summary>
	public static void HW_TempBindAccount()
	{
		Call("HW_TempBindAccount");
	}

	/// <summary>
	/// 上传图片到facebook服务器
	/// </summary>
	public static void HW_UploadImgToHwServer(string path)
	{
		Call("HW_UploadImgToHwServer", path);
	}

	/// <summary>
	/// 打开外部链接
	/// </summary>
	public static void HW_OpenURL(string url)
	{
		Call("HW_OpenURL", url);
	}

	public static void HW_GetUnInstallGame_FromFacebook()
	{
		Call("HW_GetUnInstallGame_FromFacebook");
	}

	public static void HW_GetInstallGame_FromFacebook()
	{
		Call("HW_GetInstallGame_FromFacebook");
	}

	public static void HW_InviteFriend_FromFacebook()
	{
		Call("HW_InviteFriend_FromFacebook");
	}

	public static void HW_GetUserInfo_FromFacebook()
	{
		Call("HW_GetUserInfo_FromFacebook");
	}

	public static int HW_IsOpenSharePlat(string platName)
	{
		return Call<int>("HW_IsOpenSharePlat", platName);
	}

	public static bool IsInstallFacebook()
	{
		bool result = false;
		// The native state is an int, and only 1 counts as installed; any other value, including
		// an error code, gives false.
		int value = Call<int>("HW_GetFackbookInstallState");
		result = value == 1;
		return result;
	}

	/// <param name="pageId">第一种方式：pageId为用户的用户名（username）; 第二种方式：fb://profile/pageId,pageId为用户的数字ID</param>
	public static void HW_OpenFacebookPage(string pageId)
	{
		Call("HW_OpenFacebookPage", pageId);
	}

	#region 在线排行榜

	public static void HW_GoToGooglePlayStore()
	{
		Call("HW_GoToGooglePlayStore");
	}

	public static void HW_ConnectToGoogleGameServer()
	{
		Call("HW_ConnectToGoogleGameServer");
	}

	public static void HW_ShowGameServerRank()
	{
		Call("HW_ShowGameServerRank");
	}

	public static void HW_ShowGameServerAchievements()
	{
		Call("HW_ShowGameServerAchievements");
	}

	public static void HW_UnLockAchievement(string achievementId)
	{
		Call("HW_UnLockAchievement", achievementId);
	}

	public static void HW_SubmitGameServerRank(string id, string score)
	{
		Call("HW_SubmitGameServerRank", id, score);
	}

	public static void HW_DisconnectFromGoogleServer()
	{
		Call("HW_DisconnectFromGoogleServer");
	}

	public static void HW_GetGetGameServerConnectState()
	{
		Call("HW_GetGetGameServerConnectState");
	}
	#endregion

	/// <summary>
	/// 获取当前IP和国家.
	/// </summary>
	public static void HW_GetIpInfo()
	{
		Call("HW_GetIpInfo");
	}

	public static void HW_SetSDKLanguage(string language)
	{
		Call("HW_SetSDKLanguage", language);
	}

	#region 视频奖励

	/// <summary>
	/// 判断视频可用状态
	/// </summary>
	public static void HW_GetVideoAvailableState()
	{
		Call("HW_GetVideoAvailableState");
	}

	/// <summary>
	/// 播放视频广告
	/// </summary>
	/// <param name="placementName">位置信息</param>
	public static void HW_PlayVidel(string placementName)
	{
		Call("HW_PlayVidel", placementName);
	}

	#endregion

	#region 客服

	public static void HW_OpenCustomerServices(string serverId, string roleId)
	{
		Call("HW_OpenCustomerServices", serverId, roleId);
	}
	#endregion


	#region 分享
	/// <summary>
		/// 初始化分享链接(目前在韩国和海外服都需要用到)
		/// </summary>
		/// <param name="param">param.shareImgUrl--分享的图片URL；param.shareTitle--分享的标题；param.shareDesc--分享的描述；param.createTime--时间,格式：YYYYMMDDHHmmss</param>
		public static void InitShareURL(string param)
		{
			Call("InitShareURL", param);
		}

		public static void ShareLink(int shareSceneIndex, string title, string desc, string link, string thunmbPath)
		{
			// shareSceneIndex goes as an int and the other arguments as strings, in this order.
			Call("ShareLink", shareSceneIndex, title, desc, link, thunmbPath);
		}

		public static void SharePhoto(int shareSceneIndex, string imagePath)
		{
			Call("SharePhoto", shareSceneIndex, imagePath);
		}

		public static void ShareText(int shareSceneIndex, string text)
		{
			Call("ShareText", shareSceneIndex, text);
		}

		#endregion

		#region 独立安卓权限(目前在韩国服存在)

		/// <summary>
		/// 安卓动态权限申请
		/// </summary>
		/// <param name="title">提示窗标题</param>
		/// <param name="msg">提示窗内容</param>
		/// <param name="btnCancelTxt">取消按钮句子</param>
		/// <param name="btnOkTxt">确定按钮句子</param>
		/// <param name="permissions">权限列表，用逗号分隔</param>
		public static void HW_CheckPermissions_KR(string title, string msg, string btnCancelTxt,
			string btnOkTxt, string permissions)
		{
			Call("HW_CheckPermissions_KR",title,msg,btnCancelTxt,btnOkTxt,permissions);
		}
		#endregion
		/// <summary>
		/// 检查刘海屏(目前海外服存在)
		/// </summary>
		/// <returns>Yes--表示有刘海，No--表示没有刘海</returns>
		public static string HasCutout()
		{
			// Returns the native text unchanged; callers compare it with Yes or No rather than
			// parsing a bool.
			return Call<string>("HasCutout");
		}

		/// <summary>
		/// 获取状态栏高度(目前海外服存在)
		/// </summary>
		/// <returns>状态栏高度，单位是dp</returns>
		public static string GetStatusBarHeight()
		{
			// The height comes back as text in dp, so callers have to parse it.
			return Call<string>("GetStatusBarHeight");
		}


	#endregion

	#endregion
}

/// <summary>
/// Constants for native method names. The SDK wrappers above pass their own string literals rather
/// than these constants, so renaming a native method means changing it in both places. Letter case
/// varies between names ("initSDK", "SelectImage"), so each must match the native spelling exactly.
/// </summary>
public class SDKMethod
{
	// 退出游戏
	public const string QuitGame = "quitGame";
	//SDK调试
	public const string Debug = "setDebug";
	//游戏名称（界面显示用）
	public const string GoName = "setGoName";
	//初始化SDK
	public const string InitSDK = "initSDK";
	//用户登录
	public const string Login = "login";
	//SDK支付
	public const string Pay = "pay";
	//显示用户中心
	public const string ShowUserCenter = "showUserCenter";
	//显示论坛
	public const string ShowBBS = "showBBS";
	//显示游戏中心
	public const string ShowGameCenter = "showGameCenter";
	//显示悬浮窗
	public const string ShowFloatBar = "showFloatBar";
	//隐藏悬浮窗
	public const string HideFloatBar = "hideFloatBar";
	//登出当前账号
	public const string Logout = "logout";
	//切换账号
	public const string SwitchUser = "switchUser";
	//释放SDK退出app
	public const string ReleaseSDKAndExitApp = "releaseSDKAndExitApp";
	//显示平台退出对话框
	public const string ShowPlatformExitDialog = "showPlatformExitDialog";
	//安卓平渠道检查静默升级
	public const string CheckUpdate = "checkUpdate";
	// 初起SDK支持方法
	public const string InitSupportMethod = "initSupportMethod";
	//显示文字
	public const string ShowTip = "showTip";
	//复制文本至粘贴板
	public const string CopyToClipBoard = "CopyTextToClipBoard";
	//wav 转 amr
	public const string EncodeWav2Amr = "encodeWav2Amr";
	//获取游戏名称
	public const string GetIosGameName = "getIosGameName";


	// BIPlat埋点接口
	// 执行登录操作时触发, 重点统计每个渠道，用户成功量和转化率
	public const string LogLogin = "logLogin";
	// 用户启动游戏之前，就是指刚进入游戏的启动界面， 不需要网络、用户空间等数据准备， 适合接在第三方SDK的初始化前
	public const string LogBeforeLogin = "logBeforeLogin";
	// 用户选择服务器时候打点
	public const string LogSelectServer = "logSelectServer";
	//角色创建打点
	public const string LogCreateRole = "logCreateRole";
	//进入游戏打点
	public const string LogEnterGame = "logEnterGame";
	// 角色升级打点
	public const string LogRoleLevel = "logRoleLevel";
	//领取礼包码
	public const string SendGiftCode = "sendGiftCode";


	//重启游戏
	public const string RestartApp = "restartApp";
	//删除本地兼容旧版本的账户文件
	public const string DeleteUserInfo = "deleteUserInfo";



	#region 语音，讯飞SDK
	//开始讲话
	public const string StartTalk = "startTalk";
	//结束讲话
	public const string StopTalk = "stopTalk";
	//取消讲话
	public const string CancelTalk = "cancelTalk";
	//播放声音
	public const string PlaySound = "playSound";
	//播放本地声音
	public const string PlayLocalVoice = "playLocalVoice";
	//停止播放
	public const string StopSound = "stopSound";
	#endregion

	//请求地理位置获取回调
	public const string GetLocation = "GetLoaction";

	//选择图片资源
	public const string SelectImage = "SelectImage";

	public const string InitMomentNames = "InitMomentNames";

	//拍照头像
	public const string TakePhoto = "TakePhoto";

	//氛围路径
	public const string InitMomentPath = "InitMomentPath";

	public const string InitMomentParams = "InitMomentParams";

	//压缩图片
	public const string CompressImage = "CompressImage";

	//裁剪图片
	public const string CropSelectImg = "CropSelectImg";

	//拍照
	public const string TakePhotoOnly = "TakePhotoOnly";


	//等比压缩原始图片
	public const string CompressImgByScale = "CompressImgByScale";

	#region  半圆输入框
	///显示输入
	public const string ShowEidtorBox = "showEditBox";

	///隐藏输入
	public const string HideEidtorBox = "hideEditBox";

	///设置输入框里面的文字
	public const string SetInputEditorText = "SetInputEditorText";
	#endregion

	// 主activiy初始化中时触发
	public const string OnMainInit = "onMainInit";


	#region 添加安卓接口
	//游戏内Log
	public const string ShowLog = "showLog";

	//获取设备ID
	public const string GetDeviceId = "GetDeviceId";

	//获取Mac地址
	public const string GetMacAddr = "GetMacAddr";

	//获取Imsi
	public const string GetIMSI = "GetIMSI";

	//获取机器运存大小
	public const string GetMemorySize = "GetMemorySize";

	//获取系统版本
	public const string GetOsVersion = "GetOsVersion";

	//获取手机品牌
	public const string GetPhoneBrand = "GetPhoneBrand";

	//获取手机型号
	public const string GetPhoneType = "GetPhoneType";

	//获取运营商
	public const string GetOperator = "GetOperator";

	//网络类型
	public const string GetNetWorkType = "getNetworkType";
	#endregion

	//获取荣耀充值回调参数atData和sign
	public const string GetIOSRyPayInfo = "GetIOSRyPayInfo";


	#region 独立安卓权限(目前在韩国服存在)
	public const string HasCutout = "HasCutout";//检查刘海屏(目前海外服存在)
	public const string GetStatusBarHeight = "GetStatusBarHeight";//获取状态栏高度(目前海外服存在)
	#endregion


	#region 合并华为独立出来的接口---facebook相关
	public const string HW_TempBindAccount = "HW_TempBindAccount"; //将游戏角色绑定到华为SDK游戏中心账户，确保玩家更换手机后能够通过华为SDK登陆账号找回游戏角色

	public const string HW_UploadImgToHwServer = "HW_UploadImgToHwServer"; //上传图片到facebook服务器

	//ICS
	public const string HW_GetUnInstallGame_FromFacebook = "HW_GetUnInstallGame_FromFacebook";
	public const string HW_GetInstallGame_FromFacebook = "HW_GetInstallGame_FromFacebook";
	public const string HW_InviteFriend_FromFacebook = "HW_InviteFriend_FromFacebook";
	public const string HW_GetUserInfo_FromFacebook = "HW_GetUserInfo_FromFacebook";

	public const string HW_OpenFacebookPage = "HW_OpenFacebookPage";
	public const string HW_GetFackbookInstallState = "HW_GetFackbookInstallState";

	public const string HW_GoToGooglePlayStore = "HW_GoToGooglePlayStore";
	public const string HW_ConnectToGoogleGameServer = "HW_ConnectToGoogleGameServer";
	public const string HW_ShowGameServerRank = "HW_ShowGameServerRank";
	public const string HW_ShowGameServerAchievements = "HW_ShowGameServerAchievements";
	public const string HW_UnLockAchievement = "HW_UnLockAchievement";
	public const string HW_SubmitGameServerRank = "HW_SubmitGameServerRank";
	public const string HW_DisconnectFromGoogleServer = "HW_DisconnectFromGoogleServer";
	public const string HW_GetGetGameServerConnectState = "HW_GetGetGameServerConnectState";
	public const string HW_GetIpInfo = "HW_GetIpInfo";

	public const string HW_SetSDKLanguage = "HW_SetSDKLanguage";

	public const string HW_GetVideoAvailableState = "HW_GetVideoAvailableState";//播放视频前判断是否可播放
	public const string HW_PlayVidel = "HW_PlayVidel";//播放视频



	public const string HW_OpenCustomerServices = "HW_OpenCustomerServices"; //打开客服

	public const string HW_IsOpenSharePlat = "HW_IsOpenSharePlat"; //检查有没有对应分享渠道
	public const string HW_OpenURL = "HW_OpenURL";						//在应用内打开一个链接, 目前 海外服 存在

	public const string HW_LogPaySuccess = "HW_LogPaySuccess";
	public const string HW_LogLoadStartBeforeLogin = "HW_LogLoadStartBeforeLogin";
	public const string HW_LogLoadFinishBeforeLogin = "HW_LogLoadFinishBeforeLogin";
	public const string HW_LogClickEnterGame = "HW_LogClickEnterGame";
	public const string HW_LogRoleLogin = "HW_LogRoleLogin";

	public const string HW_CheckPermissions_KR = "HW_CheckPermissions_KR";//独立安卓动态权限申请
	#endregion

	#region dau 服务端反馈过来的

	public const string HW_LogSelectServer = "HW_LogSelectServer";
	public const string HW_LogFinishGuide = "HW_LogFinishGuide";

	#endregion

	#region 分享
	public const string InitShareURL = "InitShareURL";					//初始化分享主页URL
	public const string ShareLink = "ShareLink";						//分享链接
	public const string SharePhoto = "SharePhoto";						//分享图片
	public const string ShareText = "ShareText";						//分享文字
	#endregion
}	
