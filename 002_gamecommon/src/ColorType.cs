/// <summary>
/// Indexes into ColorUtil.Colors32/Colors.
/// </summary>
public enum ColorType
{
    /// <summary>
    /// These values are fixed table positions, and gaps are entries with no name here.
    /// </summary>
    Purple0 = 2,
    Text_Default = 7,
    Text_Disbale_Tab = 8,
    Text_Common = 9,
    Text_Other_Subtitle = 10,
    BrightGreen = 13,
    Blue2 = 15,
    Purple1 = 16,
    Text_Selected = 21,
}
