/*
 * Plays scripted camera moves. Each id maps to a list of steps that Play runs in order. Play
 * switches the main camera controller to a shared FreeCamera, moves it to each step's target over
 * that step's time, and schedules the next step with Invoke. A step's target is one of three
 * things: an offset from the camera pose captured at Play, a world pose, or a pose in the main
 * role's frame, which FollowRole steps re-apply every frame in Update. Stop either restores the
 * camera mode saved at Play or, after a timer, hands off to a third-person camera built from the
 * current view. Pack and UnPack convert the step table to and from JSON by reflecting over each
 * step's public fields.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using MiniJSON;

/// <summary>
/// One camera step: a target position and Euler rotation whose meaning depends on type, the step
/// duration, whether to arc with Slerp, and an orthographic size where 0 keeps the current size.
/// </summary>
public class CameraTweenData {
	public enum Type {
		Relative = 0,
		Absolute,
		RoleFont,
		FollowRole,
	}

	public Type type = Type.Relative;
	public Vector3 location = Vector3.zero;
	public Vector3 rotation = Vector3.zero;
	public bool isUseSlerp = false;
	public float orthographicSize = 0;
	public float time = 0;

	/// <summary>
	/// Relative adds the location to the camera position captured by SetOriginInfo. RoleFont and
	/// FollowRole move the manager's own GameObject onto the main role's position and facing, then
	/// use it to turn location from role space into world space, so reading this property moves
	/// that object. For example, location (0,2,-5) puts the camera 2 above and 5 behind the role.
	/// </summary>
	public Vector3 CurLocation { get {
			switch (type) {
				case Type.Relative:
					return location + CameraTweenManager.Instance.originCameraLocation;
				case Type.Absolute:
					return location;
				case Type.RoleFont:
				case Type.FollowRole:
					GameObject go = CameraTweenManager.Instance.gameObject;
					go.transform.localPosition = RoleControl.MainRole.gameObject.transform.localPosition;
					go.transform.forward = RoleControl.MainRole.transform.forward;
					return go.transform.TransformPoint(location);
				default:
					return Vector3.zero;
			}
		} }

	public Vector3 CurRotation { get {
			switch (type) {
				case Type.Relative:
					return rotation + CameraTweenManager.Instance.originCameraRotation;
				case Type.Absolute:
					return rotation;
				case Type.RoleFont:
				case Type.FollowRole:
					GameObject go = CameraTweenManager.Instance.gameObject;
					go.transform.localPosition = RoleControl.MainRole.gameObject.transform.localPosition;
					go.transform.forward = RoleControl.MainRole.transform.forward;
					// The manager object's local rotation now carries the role's facing, and the
					// step rotation is added to it per Euler component.
					return rotation + go.transform.localRotation.eulerAngles;
				default:
					return Vector3.zero;
			}
		} }
}

public class CameraTweenManager : MonoBehaviour
{
	static CameraTweenManager instance;
	/// <summary>
	/// Creates a persistent GameObject holding the manager on first access, so the component
	/// survives scene loads.
	/// </summary>
	public static CameraTweenManager Instance
	{
		get
		{
			if (instance != null)
				return instance;

			GameObject go = new GameObject("CameraTweenManager");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<CameraTweenManager>();
			return instance;
		}
	}

	/// <summary>
	/// Step lists keyed by tween id; UnPack fills it, and Play and Pack read it.
	/// </summary>
	public Dictionary<int, List<CameraTweenData>> dataMap = new Dictionary<int, List<CameraTweenData>>();
	private List<CameraTweenData> curTweenDataList;
	public Vector3 originCameraLocation = Vector3.zero;
	public Vector3 originCameraRotation = Vector3.zero;
	public Vector3 originRoleLocation = Vector3.zero;
	public Vector3 originRoleRotation = Vector3.zero;
	/// <summary>
	/// Camera mode that was active when Play started; ResetCamera restores it.
	/// </summary>
	private BaseCamera originCamera; 
	/// <summary>
	/// Created once on the first Play through SetCameraType and reused on later plays, so it keeps
	/// its last position between tweens.
	/// </summary>
	private FreeCamera freeCamera;
	private int curTweenID;
	/// <summary>
	/// Index of the next step TweenToNext will run; Stop sets it back to 0.
	/// </summary>
	private int curTweenDataIndex;
	private bool playFinishReset = true;
	/// <summary>
	/// Set only while a FollowRole step is running, so Update keeps the camera pinned to the role.
	/// </summary>
	private CameraTweenData followRoleTweenData;

	public void LoadConfig(string fileName)
	{
		Debug.Log("CameraTween load config, fileName = " + fileName);
	}

	/// <summary>
	/// Every public instance field of a step becomes a JSON key named after the field; enums are
	/// written as their int value, so type Absolute becomes 1.
	/// </summary>
	public string Pack()
	{
		Dictionary<string, object> root = new Dictionary<string, object>();
		foreach(KeyValuePair<int, List<CameraTweenData>> data in dataMap) {
			List<object> datas = new List<object>();
			// Ids become string keys because JSON object keys are strings.
			root[data.Key.ToString()] = datas;
			for (int i = 0; i < data.Value.Count; i++) {
				Dictionary<string, object> typeData = new Dictionary<string, object>();
				CameraTweenData tweenData = data.Value[i];
				Type type = tweenData.GetType();
				FieldInfo[] fieldInfoArray = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
				foreach(FieldInfo fieldInfo in fieldInfoArray) {
					string name = fieldInfo.Name;
					object value = fieldInfo.GetValue(tweenData);
					if (value.GetType().IsEnum)
						value = (int)value;
					typeData[name] = value;
				}
				datas.Add(typeData);
			}
		}
		return Json.SerializePretty(root);
	}

	public void UnPack(string data)
	{
		// Ids already in dataMap are overwritten and other ids are kept; fields missing from a
		// step keep their defaults.
		var root = Json.Deserialize(data) as Dictionary<string, object>;
		foreach (KeyValuePair<string, object> id2Data in root) {
			List<CameraTweenData> datas = new List<CameraTweenData> ();
			dataMap[int.Parse(id2Data.Key)] = datas;
			var mul = id2Data.Value as List<object>;
			for (int i = 0; i < mul.Count; i ++) {
				var dict = mul[i] as Dictionary<string, object>;
				CameraTweenData tweenData = new CameraTweenData();
				datas.Add(tweenData);
				Type type = tweenData.GetType();
				FieldInfo[] fieldInfoArray = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
				foreach(FieldInfo fieldInfo in fieldInfoArray) {
					string name = fieldInfo.Name;
					object value = null;
					dict.TryGetValue(name, out value);
					if (value != null)
					{
						// The field's current value picks the conversion. Enums go through
						// Enum.Parse, so "1" or "Absolute" both give Absolute; floats are parsed
						// from their text; Vector3 goes through StringUtil.Str2V3; anything else,
						// such as the bool, is set as read.
						object v = fieldInfo.GetValue(tweenData);
						if (v.GetType().IsEnum)
							value = Enum.Parse(v.GetType(), value.ToString());
						else if (v.GetType() == typeof(float))
							value = float.Parse(value.ToString());
						else if (v.GetType() == typeof(Vector3))
							value = StringUtil.Str2V3(value.ToString());
						fieldInfo.SetValue(tweenData, value);
					}
				}
			}
		}
	}

	/// <summary>
	/// An id of 0 is ignored. A running tween is stopped first, which applies its own finish
	/// behaviour, before the new list is looked up; an unknown id leaves nothing playing.
	/// </summary>
	public void Play(int tweenDataID, bool finishReset = true)
	{
		if (tweenDataID == 0)
			return;
		if (curTweenDataList != null)
			Stop();
		dataMap.TryGetValue(tweenDataID, out curTweenDataList);
		if (curTweenDataList == null)
			return;

		curTweenID = tweenDataID;
		this.playFinishReset = finishReset;

		// The active mode must be saved before the switch to Free below replaces it.
		originCamera = Main.Instance.MainCamCtrl.cameraRunMode;
		// Captures the pose that Relative steps offset from.
		SetOriginInfo();

		if (freeCamera == null) {
			// SetCameraType copies the current mode's state into the new FreeCamera, so the tween
			// starts from the live view.
			Main.Instance.MainCamCtrl.SetCameraType(CameraType.Free);
			freeCamera = Main.Instance.MainCamCtrl.cameraRunMode as FreeCamera;
		} else {
			Main.Instance.MainCamCtrl.cameraRunMode = freeCamera;
		}

		TweenToNext();
	}

	/// <summary>
	/// While a FollowRole step runs, recompute its role-relative pose every frame and snap the
	/// camera there with zero tween time.
	/// </summary>
	void Update()
	{
		if (followRoleTweenData == null)
			return;
		Vector3 location = followRoleTweenData.CurLocation;
		Vector3 rotation = followRoleTweenData.CurRotation;
		Vector3 lookAtPos = location + Quaternion.Euler (rotation) * Vector3.forward * 5;
		if (followRoleTweenData.type == CameraTweenData.Type.FollowRole)
			freeCamera.MoveTo(location, lookAtPos, 0, followRoleTweenData.isUseSlerp, followRoleTweenData.orthographicSize);
	}
	/// <summary>
	/// Runs the current step and schedules itself after that step's time; CancelInvoke clears any
	/// pending call so only one is ever queued. Example: with steps of 2 and 1 seconds, the camera
	/// tweens for 2 s, then 1 s, and the third call finds index 2 past the end and calls Stop.
	/// </summary>
	private void TweenToNext()
	{
		followRoleTweenData = null;
		this.CancelInvoke("TweenToNext");
		if (curTweenDataIndex >= curTweenDataList.Count) {
			Stop();
			return;
		}

		CameraTweenData data = curTweenDataList[curTweenDataIndex];
		Vector3 location = data.CurLocation;
		Vector3 rotation = data.CurRotation;
		// The look-at point is 5 units ahead along the step's rotation; for example, rotation
		// (0,90,0) looks toward +x.
		Vector3 lookAtPos = location + Quaternion.Euler (rotation) * Vector3.forward * 5;
		// FollowRole snaps instantly and hands off to Update; other types tween over the step's
		// time.
		if (data.type == CameraTweenData.Type.FollowRole) {
			freeCamera.MoveTo(location, lookAtPos, 0, data.isUseSlerp, data.orthographicSize);
			followRoleTweenData = data;
		} else {
			freeCamera.MoveTo(location, lookAtPos, data.time, data.isUseSlerp, data.orthographicSize);
		}
		curTweenDataIndex += 1;
		this.Invoke("TweenToNext", data.time);
	}

	/// <summary>
	/// playFinishReset comes from the Play call that started the tween.
	/// </summary>
	public void Stop()
	{
		this.CancelInvoke("TweenToNext");
		curTweenDataList = null;
		curTweenDataIndex = 0;

		if (playFinishReset == true)
			ResetCamera ();
		else
			CloneToThirdPersonCamera();
	}

	/// <summary>
	/// Does nothing until a Play has saved a mode.
	/// </summary>
	public void ResetCamera()
	{
		if (originCamera != null)
			Main.Instance.MainCamCtrl.cameraRunMode = originCamera;
	}

	/// <summary>
	/// Builds the third-person camera in a delayed callback registered with TimerManager (500)
	/// instead of right away, so it reads the main camera's pose when the callback fires.
	/// </summary>
	private void CloneToThirdPersonCamera()
	{
		System.Action<int> fun = (timerId) =>
		{
			SetCurThirdPersonCamera(Main.Instance.MainCamera, 0.6f);
		};
		TimerManager.Regist(500, fun);
	}

	/// <summary>
	/// Derives orbit distance, pitch and yaw from the given camera, so the new third-person mode
	/// starts at the view that camera already has; yaw here is read only for the log.
	/// </summary>
	public void SetCurThirdPersonCamera(Camera camera, float newEyeHeight = 0.6f)
	{
		float yaw = camera.transform.eulerAngles.y;
		ThirdPersonCamera thirdPersonCamera = new ThirdPersonCamera();
		thirdPersonCamera.SetParamByCurrentStatus(camera, newEyeHeight);
		Main.Instance.MainCamCtrl.cameraRunMode = thirdPersonCamera;
		Debug.Log("CloneToThirdPersonCamera " + yaw);
	}

	/// <summary>
	/// Uses the main camera's local transform; the role origin fields are only cleared.
	/// </summary>
	public void SetOriginInfo() {
		originCameraLocation = Main.Instance.MainCamera.transform.localPosition;
		originCameraRotation = Main.Instance.MainCamera.transform.localRotation.eulerAngles;
		originRoleLocation = Vector3.zero;
		originRoleRotation = Vector3.zero;
	}
}
