/*
 * Abstract camera mode that supplies a position, look-at point, orthographic size and field of
 * view each frame, and can copy state from another mode.
 */
using UnityEngine;

[System.Serializable]
public abstract class BaseCamera
{
	public float fieldOfView = 30;
	public Color bgColor = Color.black;
	public float orthographicSize = 10;

	public abstract Vector3 GetPosition();
	public abstract Vector3 GetLookAt();
	public abstract float GetOrthographicSize();
	public abstract float GetFieldOfView();
	public abstract void Copy(BaseCamera copyCamera);
}
