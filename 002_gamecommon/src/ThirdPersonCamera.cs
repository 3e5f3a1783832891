/*
 * Orbit camera around a focus object. Every frame it rebuilds the FreeCamera destination from
 * pitch, yaw and distance, and the look-at point from the focus and eye height, then lets the base
 * class ease toward them. Eye height is stored in the main CameraControl's _heightOffset and yaw
 * is mirrored into CameraControl.camRotationY, so the controller shares both values.
 */
using UnityEngine;

[System.Serializable]
public class ThirdPersonCamera : FreeCamera {
	const float DEAD_ZONE = 0.01f;
	public static Vector3 worldForward = Vector3.forward;
	GameObject focus;

	public GameObject curFocus {
		get {
			return this.focus;
		}
	}

	public float eyeHeight {
		get { return Main.Instance.MainCamCtrl._heightOffset;}
		set { Main.Instance.MainCamCtrl._heightOffset = value;}
	}
	public float pitch = 45f;

	float _yaw = 30;
	public float yaw {
		get { return _yaw;}
		set {
			_yaw = value;
			CameraControl.camRotationY = _yaw;
		}
	}

	public float distance = 16.5f;

	/// <summary>
	/// The look-at point is raised by eyeHeight along the focus's own up axis.
	/// </summary>
	public override Vector3 GetLookAt()
	{	
		if (focus != null) {
			destLookAtPos = focus.transform.position + focus.transform.up * eyeHeight;
		}

		return base.GetLookAt();
	}
	/// <summary>
	/// Right-mouse drag changes yaw and pitch by 3 per axis unit; scroll beyond the dead zone
	/// changes distance, clamped to 6..100.
	/// </summary>
	void HandlePlayerInput() {
		if (Input.GetMouseButton(1)) {
			yaw += Input.GetAxis("Mouse X") * 3;
			pitch -= Input.GetAxis("Mouse Y") * 3;
		}

		float scroll = Input.GetAxis("Mouse ScrollWheel");
		if (scroll < -DEAD_ZONE || scroll > DEAD_ZONE)
			distance = Mathf.Clamp(distance - scroll * 10, 6, 100);
	}

	/// <summary>
	/// Example: pitch 45, yaw 0 and distance 16.5 give v = (0, -0.71, 0.71), putting the camera
	/// about 11.7 above the eye point and 11.7 behind it on z.
	/// </summary>
	public override Vector3 GetPosition()
	{
		if (focus != null) {
			Vector3 v = Quaternion.Euler(pitch, yaw, 0) * worldForward;
			destPos = focus.transform.position + Vector3.up * eyeHeight - v * distance;
		}

		return base.GetPosition();
	}

	/// <summary>
	/// Size and field of view are returned as set, with no tweening.
	/// </summary>
	public override float GetOrthographicSize()
	{
		return orthographicSize;
	}

	public override float GetFieldOfView ()
	{
		return fieldOfView;
	}

	/// <summary>
	/// Orbit settings are copied only when the source is also third-person; assigning eyeHeight and
	/// yaw also writes them to the shared controller values.
	/// </summary>
	public override void Copy(BaseCamera copyCamera)
	{
		base.Copy(copyCamera);

		ThirdPersonCamera thirdPersonCamera = copyCamera as ThirdPersonCamera;
		if (thirdPersonCamera == null)
			return;
		focus = thirdPersonCamera.focus;
		eyeHeight = thirdPersonCamera.eyeHeight;
		distance = thirdPersonCamera.distance;
		pitch = thirdPersonCamera.pitch;
		yaw = thirdPersonCamera.yaw;
	}

	/// <summary>
	/// Matches the given camera's pose: distance comes from the camera to the role's eye point, and
	/// pitch and yaw come from the camera's Euler angles.
	/// </summary>
	public void SetParamByCurrentStatus(Camera camera, float newEyeHeight = 0.6f)
	{
		focus = RoleControl.MainRole.gameObject;
		eyeHeight = newEyeHeight;
		Vector3 position = camera.transform.position;
		distance = (position - (focus.transform.position + Vector3.up * eyeHeight)).magnitude;
		pitch = camera.transform.eulerAngles.x;
		yaw = camera.transform.eulerAngles.y;

		fieldOfView = camera.fieldOfView;
	}

	public void SetParam(ConfigMapcamera conf)
	{
		pitch = conf.pith;
		yaw = conf.yaw;
		fieldOfView = conf.fieldOfView;
		distance = conf.distance;
		eyeHeight = conf.eyeHeight;
		orthographicSize = conf.orthogSize;
		// Config colour channels run from 0 to 255 and are scaled to 0..1, so 255 becomes 1.
		bgColor = new Color(conf.bgColor [0]/255f, conf.bgColor [1]/255f, conf.bgColor [2]/255f, conf.bgColor [3]/255f);
	}

	public void ShowParam()
	{
		Log.LogError(string.Format("pitch:{0}\n yaw:{1}\n fieldOfView:{2}\n distance:{3}\n eyeHeight:{4}\n orthogSize:{5}", pitch, yaw, fieldOfView, distance, eyeHeight, orthographicSize));
	}

	/// <summary>
	/// Restarting the clock eases from the last position toward the new focus's orbit point over
	/// tweenTime, because the idle getters keep their start values equal to the last result.
	/// </summary>
	public void SetFocus(GameObject focus, float tweenTime = 0)
	{
		this.focus = focus;
		this.tweenTime = tweenTime;
		this.startTweenTime = Time.time;
	}
}
