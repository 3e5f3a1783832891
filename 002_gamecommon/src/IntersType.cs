/// <summary>
/// Kind of clickable scene object, ConfigIntersconfig.type. The values are only config numbers that
/// nothing in the client confirms; they are numbered here from 1.
/// </summary>
public enum IntersType
{
    Trial_Box = 1,
    Guild_Boss_Box = 2,
    Guild_Battle_Box = 3,
    Secret_Area_Box = 4,
    World_Boss_Box = 5,
    Wedding_Sugar = 6,
    Hunte_Box = 7,
    Hunte_City_Box = 8,
    Demon_Tower_Box = 9,
}
