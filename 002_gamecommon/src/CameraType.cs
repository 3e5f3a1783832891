public enum CameraType
{
	Normal,
	Free,
	ThirdPerson
}
