/// <summary>
/// Three camera modes, with None as the zero default value.
/// </summary>
public enum CameraType
{
	None,
	Free,
	ThirdPerson
}
