/// <summary>
/// The icon on WndMiddleDialog's button: none, or silver (yinbi).
/// </summary>
public enum MiddleDialogBtnIconType
{
    None,
    YinBi,
}
