/*
 * Receives the native SDK's callbacks as a MonoBehaviour that SDK.Setup adds to the persistent
 * sdkManager object, and passes each one on to the game. Account and platform callbacks first
 * update SDK state where needed and then raise an SDKEnum event through SDK.Execute. Input,
 * keyboard, share and several platform callbacks go out through EventManager.Send with an
 * EventEnum instead, so a subscriber has to listen on the channel its callback uses. No C# call
 * reaches most handlers. Each takes one string, the shape Unity uses for message calls from native
 * code, so renaming a handler detaches its callback.
 */
using UnityEngine;
using DG.Tweening;

public class SDKListenerAndroid : MonoBehaviour
{
	//初始化
	void Awake()
	{
		// Runs when Setup adds the component; onMainInit is sent before initSupportMethod.
		SDK.Call("onMainInit");
		SDK.InitSupportMethod();
	}

	#region sdk回调方法

	//登录成功
	void OnLogin(string msg)
	{
		// Parses before raising OnLogin, so subscribers already see uid, name and the other
		// account fields.
		SDK.ParseUser(msg);
		SDK.Execute(SDKEnum.OnLogin, msg);
	}

	//登录失败
	void OnLoginError(string msg)
	{
		LogUtil.Log("sdkLoginError:" + msg, false);
		SDK.Execute(SDKEnum.OnLoginError, msg);
	}

	//取消登录
	void OnCancelLogin(string msg)
	{
		SDK.Execute(SDKEnum.OnCancelLogin, msg);
	}

	//登出账号
	void OnLoginOut(string msg)
	{
		// Account fields are cleared before subscribers hear OnLoginOut.
		SDK.ClearAccountData();
		SDK.isSDKLogin = false;
		SDK.Execute(SDKEnum.OnLoginOut, msg);
	}

	//登出失败
	void OnLoginOutError(string msg)
	{
		SDK.Execute(SDKEnum.OnLoginOutError, msg);
	}

	//切换用户
	void OnSwitchUser(string msg)
	{
		// Clearing first drops the old uid, name and extra data, but slots the new message does
		// not fill can still be refilled from the reused strUserArr buffer.
		SDK.ClearAccountData();
		SDK.ParseUser(msg);
		SDK.Execute(SDKEnum.OnSwitchUser, msg);
	}

	//SDK支付结束
	void OnPay(string msg)
	{
		SDK.Execute(SDKEnum.OnPay, msg);
	}

	/// <summary>
	/// SDK支付失败回调接口。<p/>
	/// 接收参数MSG：需要返回CP-CallbackInfo
	/// </summary>
	/// <param name="msg">code-msg</param>
	void OnPayError(string msg)
	{
		SDK.Execute(SDKEnum.OnPayError, msg);
	}

	//SDK支付取消
	void OnCancelPay(string msg)
	{
		SDK.Execute(SDKEnum.OnCancelPay, msg);
	}

	// SDK支持的方法回调
	void OnSDKMethodInit(string msg)
	{
		LogUtil.Log("蜂鸟支持的方法：" + msg, false);
		// Support flags are stored before SupportMethod is raised, so subscribers can call
		// SDK.IsSupport right away.
		SDK.SetSupportMethods(msg);
		SDK.Execute(SDKEnum.SupportMethod, msg);
	}

	//释放SDK退出应用
	void OnQuitGame(string msg)
	{
		SDK.Execute(SDKEnum.OnQuitGame, msg);
	}

	#region 默认回调

	void OnActivity(string msg)
	{
		int Ack = 0;
		// A message that is not an int leaves Ack at 0, and a code that matches no case is
		// ignored. Subscribers receive the raw code text as msg.
		int.TryParse(msg, out Ack);
		switch (Ack)
		{
			//初始化
			case (int)SDKAckCode.Ack_onActivityNew:
				SDK.Execute(SDKEnum.OnActivityNew, msg);
				break;
			//onStart
			case (int)SDKAckCode.Ack_onActivityStart:
				SDK.Execute(SDKEnum.OnActivityStart, msg);
				break;
			//onResume
			case (int)SDKAckCode.Ack_onActivityResume:
				SDK.Execute(SDKEnum.OnActivityResume, msg);
				break;
			//onStop
			case (int)SDKAckCode.Ack_onActivityStop:
				SDK.Execute(SDKEnum.OnActivityStop, msg);
				break;
			//onPause
			case (int)SDKAckCode.Ack_onActivityPause:
				SDK.Execute(SDKEnum.OnActivityPause, msg);
				break;
			//onRestart
			case (int)SDKAckCode.Ack_onActivityRestart:
				SDK.Execute(SDKEnum.OnActivityRestart, msg);
				break;
			//当用户按下返回按钮或者activity生命周期结束的时候，sdk会回调销毁方法
			case (int)SDKAckCode.Ack_onActivityDestroy:
				SDK.Execute(SDKEnum.OnActivityDestroy, msg);
				break;
			case (int)SDKAckCode.Ack_onActivityResult:
				SDK.Execute(SDKEnum.OnActivityResult, msg);
				break;
		}
	}

	#endregion

	#region 讯飞SDK

	void EndTalk()
	{
		// Raises the same event as IflytekEndTalk, but with a null payload.
		SDK.Execute(SDKEnum.OnIflytekEndTalk, null);
	}

	void IflytekTalkCallBack(string text)
	{
		SDK.Execute(SDKEnum.OnIflytekTalkCallBack, text);
	}

	void IflytekEndTalk(string text)
	{
		SDK.Execute(SDKEnum.OnIflytekEndTalk, text);
	}

	void VolumeChanged(string volume)
	{
		SDK.Execute(SDKEnum.OnVolumeChanged, volume);
	}

	#endregion

	//监听电量
	void OnBatteryChange(string msg)
	{
		SDK.Execute(SDKEnum.BatteryChange, msg);
	}

	//监听网络
	void OnSignalChange(string msg)
	{
		SDK.Execute(SDKEnum.OnSignalChange, msg);
	}

	//相机callback
	void OnPhotoError(string msg)
	{
		SDK.Execute(SDKEnum.OnPhotoError, msg);
	}

	void OnSaveImageSuccess(string msg)
	{
		SDK.Execute(SDKEnum.OnPhotoSave, msg);
	}

	#region dau平台定位回调
	/// <summary>
	/// 获取位置坐标成功 回调
	/// </summary>
	/// <param name="location"></param>
	public void OnLocationReturn(string location)
	{
		if (string.IsNullOrEmpty(location))
		{
			// An empty or null location shows a fixed localized tip and raises no event.
			Debug.Log(LanguageManager.GetWord(1001591));
			QuickTips.ShowMsg(LanguageManager.GetWord(1001591));
			return;
		}
		Debug.Log("定位结果：" + location);
		SDK.Execute(SDKEnum.OnLocationReturn, location);
	}
	#endregion

	#region 从相册选取图片,DAU平台
	/// <summary>
	/// 从相册里选取图片 的回调
	/// </summary>
	/// <param name="imgs"></param>
	public void OnSelectImage(string imgs)
	{
		// Image selection skips both event channels and goes straight to PhotoUtil.
		PhotoUtil.OnSelectPhoto(imgs);
	}
	#endregion

	#region  DAU平台头像回调

	/// <summary>
	/// 生成新的头像.
	/// </summary>
	public void OnCreateHeadIcon()
	{
		// Raised with no payload, so subscribers cannot rely on the message text.
		SDK.Execute(SDKEnum.OnCropImgReturn, null);
	}

	/// <summary>
	/// DAU平台拍照头像
	/// </summary>
	/// <param name="path"></param>
	public void OnTakePhotoReturn(string path)
	{
		SDK.Execute(SDKEnum.OnTakePhotoReturn, path);
	}

	public void OnImgScaleCompressReturn(string path) 
	{
		SDK.Execute(SDKEnum.OnImgScaleCompressReturn, path);
	}

	#endregion

	#region 半圆输入框DAU平台
	/// <summary>
	/// messages 输入内容发生变化回调
	/// </summary>
	/// <param name="content"></param>
	void Message(string content)
	{
		EventManager.Send(EventEnum.OnHalfInputMessage, content);
	}

	/// <summary>
	/// 输入框赋值回调
	/// </summary>
	/// <param name="content"></param>
	void CommitInput(string content)
	{
		EventManager.Send(EventEnum.OnHalfInputCommitInput, content);
	}
	
	/// <summary>
	/// 输入框点击事件回调
	/// </summary>
	/// <param name="position"></param>
	void OnInputClick(string position)
	{
		EventManager.Send(EventEnum.OnHalfInputClick, position);
	}


	/// <summary>
	/// canel 取消回调
	/// </summary>
	/// <param name="content"></param>
	void CanelInput(string content)
	{
		EventManager.Send(EventEnum.OnHalfCancelInput, content);
	}

	/// <summary>
	/// 显示键盘回调
	/// </summary>
	/// <param name="keyboardHeight"></param>
	void OpenKeyboard(string keyboardHeight)
	{
		EventManager.Send(EventEnum.OnOpenKeyboard, keyboardHeight);
	}
	
	/// <summary>
	/// 隐藏键盘回调
	/// </summary>
	/// <param name="content"></param>
	void CloseKeyboard(string content)
	{
		EventManager.Send(EventEnum.OnCloseKeyboard,content);
	}


	/// <summary>
	/// 获取键盘高度回调
	/// </summary>
	/// <param name="keyboardHeight"></param>
	void GotKeyboardHeight(string keyboardHeight)
	{
		EventManager.Send(EventEnum.OnGotGotKeyboardHeight, keyboardHeight);
	}
	#endregion

	/// <summary>
	/// 录音文件压缩成功后是回调
	/// </summary>
	void OnRecordSaved(string path)
	{
		Debug.Log(string.Format("压缩done"));
		EventManager.Send(EventEnum.OnSingSaveFileReturn, path);
	}

	#region 分享
	/// <summary>
	/// 分享失败回调
	/// </summary>
	/// <param name="shareTo"></param>
	void OnShareFaild(string shareTo)
	{
		
	}

	/// <summary>
	/// 分享成功回调
	/// </summary>
	/// <param name="shareTo"></param>
	void OnShareSuccess(string shareTo)
	{
		EventManager.Send(EventEnum.OnShareSuccess,shareTo);
	}

	/// <summary>
	/// 分享信息更新回调
	/// </summary>
	/// <param name="info"></param>
	void OnShareInfoUpdate(string info)
	{
		EventManager.Send(EventEnum.OnShareInfoUpdate, info);
	}

	/// <summary>
	/// 获取分享信息失败回调
	/// </summary>
	/// <param name="msg"></param>
	void OnShareInfoError(string msg)
	{
		
	}

	/// <summary>
	/// 生成二维码成功回调
	/// </summary>
	/// <param name="path"></param>
	void OnShareCreateQRCodeSuccess(string path)
	{
		
	}

	/// <summary>
	/// 生成二维码失败回调
	/// </summary>
	/// <param name="msg"></param>
	void OnShareCreateQRCodeFaild(string msg)
	{
		
	}
	#endregion
	
	#region 华为平台
	///	Google排行榜结果返回的结果，返回extrDataJson就用它请求
	void OnConnectToGoogleGameServer(string code)
	{
		// -1：登录GoogleGame失败
		EventManager.Send(EventEnum.OnConnectToGoogleGameServer, code);
	}
	private void OnGoogleGameServerState(string code)
	{
		//登录google game失败，保存为未登录状态（-1）
		//登录google game成功，保存为已登陆状态（0）
		EventManager.Send(EventEnum.OnGoogleGameServerState, code);
	}
	private void OnBindAccountState(string code)
	{
		// 0 为绑定成功   -1为创建的游戏角色已经绑定过账户   -2为绑定链接登录的是自己的账户  -3为绑定账号异常或未登陆
		EventManager.Send(EventEnum.OnBindAccountState, code);
	}
	/// <summary>
	/// iOS端.额外处理的事件，需要将此函数 设定为全局函数
	/// 安卓端.即符合安卓原生返回的时间触发时间
	/// </summary>
	/// <param name="code"></param>
	void OnPressBack(string code)
	{
		EventManager.Send(EventEnum.OnPressBack, code);
	}
	#endregion


	#region 独立安卓权限检查
	/// <summary>
	/// 独立安卓动态权限检查
	/// </summary>
	private void OnCheckPermissions_KR(string result)
	{
		EventManager.Send(EventEnum.OnCheckPermissions_KR, result);
	}
	#endregion

	#endregion
}
