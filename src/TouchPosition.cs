/// <summary>
/// Names nine screen touch regions: top, middle and bottom, plus left and right of each.
/// </summary>
public enum TouchPosition
{
	Top,
	Middle,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight
}
