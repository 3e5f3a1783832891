/// <summary>
/// Task state of a hero battlefield NPC, the server's task_state: 0 not done, 1 complete.
/// </summary>
public enum HeroNpcState
{
    noAct = 0,
    complete = 1,
}
