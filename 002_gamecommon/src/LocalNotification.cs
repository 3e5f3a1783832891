using UnityEngine;

/// <summary>
/// The device's local notifications. InitNotice schedules every notice once (through
/// NotificationManager); a reminder row of the settings switches its own notification on or off
/// on the current activity by its ID.
/// </summary>
public static class LocalNotification
{
    private static AndroidJavaObject _activity;

    private static AndroidJavaObject Activity
    {
        get
        {
            if (_activity == null)
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                _activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
            return _activity;
        }
    }

    public static void InitNotice()
    {
        NotificationManager.getInstance().InitNotice();
    }

    public static void SetSingleNotificaiton(int id)
    {
        Activity.Call("SetSingleNotice", id);
        Log.LogNormal("##jo.Call SetSingleNotice() " + id);
    }

    public static void CancelNotification(int id)
    {
        Activity.Call("CancelNotice", id);
        Log.LogNormal("##jo.Call CancelNotice() " + id);
    }
}
