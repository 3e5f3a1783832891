/// <summary>
/// Activity life-cycle codes that the platform SDK sends to OnActivity as a number. The values are
/// only the platform side's numbers, which nothing in the client confirms; they are numbered here
/// from 1 in life-cycle order (0, a message that is not a number, names none).
/// </summary>
public enum SDKAckCode
{
    Ack_onActivityNew = 1,
    Ack_onActivityStart = 2,
    Ack_onActivityResume = 3,
    Ack_onActivityPause = 4,
    Ack_onActivityStop = 5,
    Ack_onActivityRestart = 6,
    Ack_onActivityDestroy = 7,
    Ack_onActivityResult = 8,
}
