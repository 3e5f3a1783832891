/// <summary>
/// Ids of the guild battle and secret area activities (ConfigGameactivity.ActivityId) that their
/// models register with GameActivityManager. The values are only server and config numbers that
/// nothing in the client confirms; they are numbered here from 101, apart from the ids the client
/// uses as plain numbers (5, 6, 25, 26, 35, 36, 131, 132).
/// </summary>
public enum ActivityType
{
    Guild_Battle_Init = 101,
    Guild_Battle_Prepare = 102,
    Guild_Battle_Round_One = 103,
    Guild_Battle_Round_Two = 104,
    SecretAreaPrepare = 111,
    SecretAreBattle = 112,
}
