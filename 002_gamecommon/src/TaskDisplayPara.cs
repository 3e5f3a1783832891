/// <summary>
/// Task display marks (ConfigTask DisplayPara): advance (jinjie) and suggested (jianyi).
/// </summary>
public enum TaskDisplayPara
{
    jinjie = 1,
    jianyi = 2,
}
