/// <summary>
/// Four corner anchors, numbered from RightBottom at zero to LeftTop at three.
/// </summary>
public enum AnchorType
{
	RightBottom,
	RightTop,
	LeftBottom,
	LeftTop
}
