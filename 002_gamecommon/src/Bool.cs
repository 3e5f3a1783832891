/// <summary>A yes/no flag as the config tables store it (0/1).</summary>
public enum Bool
{
    False = 0,
    True = 1,
}
