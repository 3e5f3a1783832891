public enum Function1IconState
{
    Display,
    Hide
}
