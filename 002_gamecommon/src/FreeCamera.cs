/*
 * Camera mode that eases position, look-at point, orthographic size and field of view from start
 * values to destination values over one shared duration. MoveTo sets the start values from the
 * current ones and starts the clock, and each getter then interpolates by elapsed time. Once the
 * duration passes, the first getter to notice sets tweenTime to 0. From then on every getter
 * returns its destination value and keeps its start value equal to it.
 */
using UnityEngine;

[System.Serializable]
public class FreeCamera : BaseCamera {
	protected Vector3 startPos = Vector3.zero;
	protected Vector3 destPos = Vector3.zero;
	public Vector3 curPos = Vector3.zero;

	protected Vector3 startLookAtPos = Vector3.zero;
	protected Vector3 destLookAtPos = Vector3.zero;
	public Vector3 curLookAtPos = Vector3.zero;

	protected float startOrthographicSize = 0;
	protected float destOrthographicSize = 0;

	protected float startFieldOfView = 0;
	protected float destFieldOfView = 0;

	/// <summary>
	/// Tween duration; 0 means no tween is running and the getters return destination values.
	/// </summary>
	protected float tweenTime = 0;
	protected float startTweenTime = 0;
	protected bool isSlerp = false;

	/// <summary>
	/// Progress is elapsed time over duration: a tween started at 10 s with a 2 s duration is 0.5
	/// (halfway) at 11 s. Past 1 it is clamped, which ends the tween for every getter.
	/// </summary>
	public override Vector3 GetLookAt()
	{
		if (tweenTime > 0)
		{
			float deltaTweenTime = (Time.time - startTweenTime) / tweenTime;
			if (deltaTweenTime > 1)
			{
				deltaTweenTime = 1;
				tweenTime = 0;
			}

			// Slerp arcs around the world origin, interpolating direction and length, while Lerp
			// moves in a straight line.
			if (isSlerp)
				curLookAtPos = Vector3.Slerp(startLookAtPos, destLookAtPos, deltaTweenTime);
			else
				curLookAtPos = Vector3.Lerp(startLookAtPos, destLookAtPos, deltaTweenTime);
		}
		else
		{
			// Keeping start equal to current lets a subclass that changes destLookAtPos start a
			// new tween from where the camera is now.
			curLookAtPos = destLookAtPos;
			startLookAtPos = curLookAtPos;			
		}

		return curLookAtPos;
	}

	public override Vector3 GetPosition()
	{
		if (tweenTime > 0)
		{
			float deltaTweenTime = (Time.time - startTweenTime) / tweenTime;
			if (deltaTweenTime > 1)
			{
				deltaTweenTime = 1;
				tweenTime = 0;
			}

			if (isSlerp)
				curPos = Vector3.Slerp(startPos, destPos, deltaTweenTime);
			else
				curPos = Vector3.Lerp(startPos, destPos, deltaTweenTime);
		}
		else
		{
			curPos = destPos;
			startPos = curPos;				
		}

		return curPos;
	}

	public override float GetOrthographicSize()
	{
		if (tweenTime > 0)
		{
			float deltaTweenTime = (Time.time - startTweenTime) / tweenTime;
			if (deltaTweenTime > 1)
			{
				deltaTweenTime = 1;
				tweenTime = 0;
			}			
			orthographicSize = Mathf.Lerp(startOrthographicSize, destOrthographicSize, deltaTweenTime);
		}
		else
		{
			orthographicSize = destOrthographicSize;
			startOrthographicSize = orthographicSize;
		}

		return orthographicSize;
	}

	/// <summary>
	/// Before any MoveTo or Copy, destFieldOfView is 0, so this returns 0, which
	/// CameraControl.LateUpdate does not apply.
	/// </summary>
	public override float GetFieldOfView()
	{
		if (tweenTime > 0)
		{
			float deltaTweenTime = (Time.time - startTweenTime) / tweenTime;
			if (deltaTweenTime > 1)
			{
				deltaTweenTime = 1;
				tweenTime = 0;
			}
			fieldOfView = Mathf.Lerp(startFieldOfView, destFieldOfView, deltaTweenTime);
		}
		else
		{
			fieldOfView = destFieldOfView;
			startFieldOfView = fieldOfView;
		}
		return fieldOfView;
	}

	/// <summary>
	/// Accepts any FreeCamera, including ThirdPersonCamera; any other mode is logged and leaves
	/// this camera unchanged.
	/// </summary>
	public override void Copy(BaseCamera copyCamera)
	{
		FreeCamera freeCamera = copyCamera as FreeCamera;
		if (freeCamera == null) {
			Log.LogError ("copy camera is null");
			return;
		}
		startPos = freeCamera.startPos;
		destPos = freeCamera.destPos;
		curPos = freeCamera.curPos;
		startLookAtPos = freeCamera.startLookAtPos;
		destLookAtPos = freeCamera.destLookAtPos;
		curLookAtPos = freeCamera.curLookAtPos;
		startOrthographicSize = freeCamera.startOrthographicSize;
		destOrthographicSize = freeCamera.destOrthographicSize;
		orthographicSize = freeCamera.orthographicSize;
		tweenTime = freeCamera.tweenTime;
		startFieldOfView = freeCamera.startFieldOfView;
		destFieldOfView = freeCamera.destFieldOfView;
		fieldOfView = freeCamera.fieldOfView;
		bgColor = freeCamera.bgColor;
	}

	/// <summary>
	/// Starts from the values the getters last computed, so calling it mid-tween continues from the
	/// current view. A size or field of view of 0 keeps the current value, and a tween time of 0
	/// makes the next getter call snap to the target.
	/// </summary>
	public void MoveTo(Vector3 destPos, Vector3 lookAtPos, float tweenTime = 0, bool isSlerp = false, float newOrthographicSize = 0, float newFieldOfView = 0)
	{
		this.startLookAtPos = curLookAtPos;
		this.destLookAtPos = lookAtPos;

		this.startPos = curPos;
		this.destPos = destPos;

		this.startOrthographicSize = orthographicSize;
		if (newOrthographicSize != 0)
			this.destOrthographicSize = newOrthographicSize;
		else
			this.destOrthographicSize = orthographicSize;

		this.startFieldOfView = fieldOfView;
		if (newFieldOfView != 0)
			this.destFieldOfView = newFieldOfView;
		else
			this.destFieldOfView = fieldOfView;

		this.tweenTime = tweenTime;
		this.isSlerp = isSlerp;
		this.startTweenTime = Time.time;
	}
}
