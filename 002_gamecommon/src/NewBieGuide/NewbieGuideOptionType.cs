/*
 * Three guide step kinds numbered 1 to 3, so 0 names none.
 */
namespace NewBieGuide
{
    public enum NewbieGuideOptionType
    {
        clickBtn = 1,
        DownAndDrag = 2,
        openWnd = 3,
    }
}
