/// <summary>
/// Chess game result ids sent by the server; Unknown means no result has arrived.
/// </summary>
public enum Result_MSG
{
    Unknown = 0,
    Red_Win = 1,
    Blue_Win = 2,
    Draw = 3,
    Red_Win_Blue_DisConnect = 4,
    Blue_Win_Red_DisConnect = 5,
    Red_Win_Blue_Exit = 6,
    Blue_Win_Red_Exit = 7,
    Draw_For_Long_Time = 8,
}
