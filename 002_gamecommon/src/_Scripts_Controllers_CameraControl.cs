/*
 * MonoBehaviour on the main camera that places it in LateUpdate. With no camera mode it orbits
 * _target using angle values and a smoothed distance; otherwise it takes position, look-at, field
 * of view and size from the active BaseCamera mode. A running shake offset is added afterwards,
 * and AfterMainCameraUpdate is sent after every placement. SetCameraType swaps modes and copies
 * state across, and for third-person it loads per-scene settings chosen by the player's sight
 * setting and camp. The static camRotationY holds the third-person yaw for other code, with -1
 * meaning read the main camera's own yaw.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour {

    const float DEAD_ZONE = 0.01f;
    /// <summary>
    /// -1 is the no-override value; SetCameraType resets it, and third-person yaw updates set it.
    /// </summary>
    public static float camRotationY = -1;
    /// <summary>
    /// Main camera transform, set by Init; MainCamRotation and the grayscale handler read it.
    /// </summary>
    static Transform _tMainCam;

    public Transform _target;
    public Camera _camera;
    public float _farDistance = 12f;
    public float _nearDistance = 6f;
    public float _distance = 7f;
    public float _desireDistance = 12f;
    public float _mouseX = 30f;
    public float _mouseY;
    public float _mouseXSensitivity = 3f;
    public float _mouseYSensitivity = 3f;
    public float _mouseWheelSensityvity = 10f;
    public float _heightOffset;
    public float _smoothTime = 0.05f;

    Transform _t;
    Vector3 _desirePos;
    Vector3 _pos;
    Vector3 _v;

    public CameraType cameraType;
    public BaseCamera cameraRunMode;
    CameraShakeInfo shakeInfo;

    /// <summary>
    /// Prefers the main camera when it is enabled, then the story camera, and otherwise falls back
    /// to the main camera.
    /// </summary>
    public static Camera curCamera {
        get {
            if (Main.Instance.MainCamera.enabled)
                return Main.Instance.MainCamera;
            if (Main.Instance.StoryCamera != null)
                return Main.Instance.StoryCamera;
            return Main.Instance.MainCamera;
        }
    }

    /// <summary>
    /// Only the yaw is kept, as a rotation about the up axis.
    /// </summary>
    public static Vector3 MainCamRotation {
        get {
            if (CameraControl.camRotationY != -1)
                return Vector3.up * CameraControl.camRotationY;
            return Vector3.up * _tMainCam.eulerAngles.y;
        }
    }
    /// <summary>
    /// The new mode copies the previous mode's state so switching does not make the view jump; None
    /// leaves no mode, and LateUpdate then falls back to orbiting _target.
    /// </summary>
    public void SetCameraType(CameraType type) {
        CameraControl.camRotationY = -1;
        var preCameraRunMode = cameraRunMode;
        if (type == CameraType.None)
            cameraRunMode = null;
        else if (type == CameraType.Free)
            cameraRunMode = new FreeCamera();
        else if (type == CameraType.ThirdPerson)
            cameraRunMode = new ThirdPersonCamera();

        if (preCameraRunMode != null && cameraRunMode != null)
            cameraRunMode.Copy(preCameraRunMode);

        if (type == CameraType.ThirdPerson)
            SetThirdPersonCamera();

        cameraType = type;
    }

    public void SetThirdPersonCamera() {
        if (cameraRunMode == null || !(cameraRunMode is ThirdPersonCamera))
            return;
        if (SceneControl.CurScene != null) {
            var config = SceneControl.CurScene.configMap;
            // Sight indexes CameraSetting, so it must be a valid index; guild manor battles need
            // four entries because the second camp uses Sight + 2.
            if (config.CameraSetting.Count <= 0 || config.CameraSetting.Count - 1 < SettingModel.Sight ||
                SceneControl.IsInGuildManorBattleScene && config.CameraSetting.Count < 4) {
                Log.LogError("map表configMap数据有误");
                return;
            }
            int cameraConfigId = config.CameraSetting[SettingModel.Sight];
            // Example: Sight 1 with a nonzero MyCamp reads index 3; with MyCamp 0 it reads index
            // 1.
            if (SceneControl.IsInGuildManorBattleScene)
                cameraConfigId = config.CameraSetting[SettingModel.Sight + (ModelManager.Get<GuildManorModel>().MobaHelper.MyCamp == 0 ? 0 : 1) * 2];
            ConfigMapcamera conf = ConfigManager.GetConfig<ConfigMapcamera>(cameraConfigId);
            if (conf != null) {
                (cameraRunMode as ThirdPersonCamera).SetParam(conf);

                if (SceneControl.IsInMobaScene) {
                    int side = RoleControl.SelfData._side;
                    float yaw = (cameraRunMode as ThirdPersonCamera).yaw;
                    // The blue camp mirrors the yaw, so 30 becomes -30.
                    if (side == SceneMoba.Blue_Camp)
                        yaw = -yaw;
                    (cameraRunMode as ThirdPersonCamera).yaw = yaw;
                }
                else if (SceneControl.IsInGuildEliteBattleScene || SceneControl.IsInHunteFightScene) {
                    int side = RoleControl.SelfData._side;
                    float yaw = (cameraRunMode as ThirdPersonCamera).yaw;
                    // The right camp looks from the opposite side, so 30 becomes 210.
                    if (side == SceneCopy.Right_Camp)
                        yaw += 180;
                    (cameraRunMode as ThirdPersonCamera).yaw = yaw;
                }

                // Settings go to whichever camera curCamera returns, which may be the story
                // camera.
                curCamera.orthographic = conf.isOrthog;
                curCamera.orthographicSize = conf.orthogSize;
                curCamera.fieldOfView = (cameraRunMode as ThirdPersonCamera).fieldOfView;
                curCamera.backgroundColor = (cameraRunMode as ThirdPersonCamera).bgColor;
            }
        }
        // Also reached when there is no current scene, so the mode's yaw is published either way.
        CameraControl.camRotationY = (cameraRunMode as ThirdPersonCamera).yaw;
    }

    /// <summary>
    /// Attaches the controller to the main camera with its starting orbit values and switches to
    /// third-person, which loads the scene's camera settings.
    /// </summary>
    public static CameraControl Init() {
        Camera c = Main.Instance.MainCamera;
        GameObject go = c.gameObject;
        _tMainCam = go.transform;
        CameraControl ins = go.AddComponent<CameraControl>();
        ins._farDistance = 100;
        ins._desireDistance = 16;
        ins._mouseY = 35;
        ins._heightOffset = .5f;
        ins.SetCameraType(CameraType.ThirdPerson);
        return ins;
    }

    void Awake() {
        _t = transform;
    }

    /// <summary>
    /// Resets the facing to identity. Unregistering before registering keeps a single subscription
    /// when Start runs again through ForceUpdate.
    /// </summary>
    void Start() {
        _camera = GetComponent<Camera>();
        _t.rotation = Quaternion.Euler(0, 0, 0);
        EventManager.UnRegist(EventEnum.ChangeSight, ChangeSight);
        EventManager.Regist(EventEnum.ChangeSight, ChangeSight);
        EventManager.UnRegist(EventEnum.ChangeGrayscaleEffect, ChangeGrayscaleEffectHander);
        EventManager.Regist(EventEnum.ChangeGrayscaleEffect, ChangeGrayscaleEffectHander);
    }

    void ChangeSight(object obj) {
        SetThirdPersonCamera();
    }

    void ChangeGrayscaleEffectHander(object obj) {
        // Adds the grayscale component on first use; the event payload must be a bool.
        var grayScale = UGUITools.AddMissingComponent<GrayscaleEffect>(_tMainCam.gameObject);
        grayScale.enabled = (bool)obj;
    }

    /// <summary>
    /// Re-runs setup and places the camera at once rather than waiting for the next LateUpdate.
    /// </summary>
    public void ForceUpdate() {
        this.Start();
        this.LateUpdate();
    }

    void LateUpdate() {
        if (cameraRunMode == null) {
            if (null == _target)
                return;

            // The distance must be smoothed and the position computed before the camera is moved
            // to it.
            CalcDesirePosition();
            UpdatePosition();
        }
        else {
            _desirePos = cameraRunMode.GetPosition();
            _t.position = _desirePos;
            Vector3 v = Vector3.zero;
            Vector3 lookAt = cameraRunMode.GetLookAt();
            v = lookAt - _desirePos;
            // When the look-at point equals the position the direction is zero, and the facing is
            // left as it was.
            v.Normalize();
            if (v != Vector3.zero)
                _t.forward = v;
            var newFov = cameraRunMode.GetFieldOfView();
            // A field of view of 0 from the mode is not applied.
            if (newFov != 0)
                _camera.fieldOfView = newFov;
            _camera.orthographicSize = cameraRunMode.GetOrthographicSize();
        }
        if (shakeInfo != null) {
            // Unscaled time keeps the shake running when the time scale changes.
            Vector3 v = this.GetShakeOffset(Time.unscaledDeltaTime);
            _t.position += v;
        }
        EventManager.Send(EventEnum.AfterMainCameraUpdate, null);
    }

    /// <summary>
    /// Right-mouse drag changes the orbit angles; scroll sets a new desired distance from the
    /// current one, clamped to near..far.
    /// </summary>
    void HandlePlayerInput() {
        if (Input.GetMouseButton(1)) {
            _mouseX += Input.GetAxis("Mouse X") * _mouseXSensitivity;
            _mouseY -= Input.GetAxis("Mouse Y") * _mouseYSensitivity;
        }

        float scroll = Input.GetAxis("Mouse ScrollWheel");
        if (scroll < -DEAD_ZONE || scroll > DEAD_ZONE)
            _desireDistance = Mathf.Clamp(_distance - scroll * _mouseWheelSensityvity, _nearDistance, _farDistance);
    }

    void CalcDesirePosition() {
        // SmoothStep with t = 0.05 moves about 0.7% of the gap per frame: going from 7 toward 12,
        // the distance becomes about 7.036.
        _distance = Mathf.SmoothStep(_distance, _desireDistance, _smoothTime);
        _desirePos = CalcPosition(_mouseX, _mouseY, _distance);
    }

    /// <summary>
    /// rotationX is the yaw and rotationY the pitch; the point lies distance units behind the
    /// target along that rotation.
    /// </summary>
    Vector3 CalcPosition(float rotationX, float rotationY, float distance) {
        Vector3 v = new Vector3(0, 0, -distance);
        Quaternion rotation = Quaternion.Euler(rotationY, rotationX, 0);
        Vector3 pos = _target.position;
        Vector3 p = pos + rotation * v;
        return p;
    }

    void UpdatePosition() {
        Vector3 behindHead = new Vector3(0, _heightOffset, 0);
        _t.position = _desirePos;
        // Looks at a point _heightOffset above the target.
        _t.LookAt(_target.position + behindHead);
    }

    /// <summary>
    /// A non-positive count or step time is ignored; a new shake replaces any running one.
    /// </summary>
    public void shakeCam(float count, float stepTime, float stepDecay, Vector3 forward, Vector3 right, Vector3 offset, float zoom, Vector3 random, float decay) {
        if (count <= 0 || stepTime <= 0)
            return;
        shakeInfo = new CameraShakeInfo(count, stepTime, stepDecay, forward, right, offset, zoom, random, decay);
    }

    /// <summary>
    /// Each call adds a random jitter within ±_random per axis to a cosine wave over the current
    /// step, scaled by (leftTime / total time) ^ decay. Example: count 4, stepTime 0.1 and decay 2
    /// give 0.4 s in total, and with 0.2 s left the ratio is 0.25.
    /// </summary>
    Vector3 GetShakeOffset(float dt) {
        float offsetX = UnityEngine.Random.Range(-shakeInfo._random.x, shakeInfo._random.x);
        float offsetY = UnityEngine.Random.Range(-shakeInfo._random.y, shakeInfo._random.y);
        float offsetZ = UnityEngine.Random.Range(-shakeInfo._random.z, shakeInfo._random.z);

        // amp is 1 at the start of each step, -1 halfway through, and back to 1 at its end.
        float amp = Mathf.Cos(shakeInfo._passStepTime / shakeInfo._stepTime * 2 * Mathf.PI);
        float leftTimePercent = shakeInfo._leftTime / shakeInfo._confLeftTime;
        float decayRatio = Mathf.Pow(leftTimePercent, shakeInfo._decay);

        offsetX += shakeInfo._offset.x * amp * decayRatio;
        offsetY += shakeInfo._offset.y * amp * decayRatio;
        offsetZ += shakeInfo._offset.z * amp * decayRatio;
        float offsetZoom = shakeInfo._zoom * amp * decayRatio;

        shakeInfo._passStepTime += dt;
        shakeInfo._leftTime -= dt;
        Vector3 offset = Vector3.zero;
        offset += shakeInfo._right * offsetX;
        offset += shakeInfo._up * offsetY;
        offset += shakeInfo._forward * offsetZ;
        // Each finished step shrinks the next one by stepDecay, e.g. 0.1 s × 0.5 = 0.05 s.
        if (shakeInfo._passStepTime > shakeInfo._stepTime) {
            shakeInfo._passStepTime -= shakeInfo._stepTime;
            shakeInfo._stepTime *= shakeInfo._stepDecay;
        }
        // The shake ends when its time runs out or its steps become 0.02 s or shorter; the offset
        // computed in this call is still returned.
        if (shakeInfo._leftTime <= 0 || shakeInfo._stepTime <= 0.02f)
            shakeInfo = null;

        // Any part of the offset along the camera's forward axis is removed and replaced by the
        // zoom term, so forward movement comes only from zoom.
        float dotZoom = Vector3.Dot(offset, _t.forward);
        offset -= dotZoom * _t.forward;
        offset += offsetZoom * _t.forward;
        return offset;
    }
}

/// <summary>
/// Mutable state of one shake; GetShakeOffset counts down _leftTime, advances _passStepTime and
/// shrinks _stepTime as the shake runs.
/// </summary>
public class CameraShakeInfo {
    public float _leftTime;

    public Vector3 _forward;
    public Vector3 _right;
    public Vector3 _up;
    public Vector3 _offset;
    public float _zoom;
    public Vector3 _random;

    public float _passStepTime;
    public float _confLeftTime;
    public float _decay;
    public float _count;
    public float _stepTime;
    public float _stepDecay;

    public CameraShakeInfo(float count, float stepTime, float stepDecay, Vector3 forward, Vector3 right, Vector3 offset, float zoom, Vector3 random, float decay) {
        // Total time is count × stepTime, e.g. 4 × 0.1 = 0.4 s, kept in _confLeftTime to scale the
        // decay.
        _leftTime = count * stepTime;
        _confLeftTime = _leftTime;
        _offset = offset;
        _random = random;
        _forward = forward;
        _right = right;
        _up = Vector3.up;
        _passStepTime = 0;
        _decay = decay;
        _zoom = zoom;
        _count = count;
        _stepTime = stepTime;
        _stepDecay = stepDecay;
    }
}
