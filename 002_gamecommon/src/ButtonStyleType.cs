/// <summary>
/// UIToggleButton.buttonStyleType: how the toggle colours its text.
/// </summary>
public enum ButtonStyleType
{
    Common = 0,
    List = 1,
    Tab = 2,
    Small_List = 3,
}
