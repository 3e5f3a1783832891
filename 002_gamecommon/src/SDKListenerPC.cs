/*
 * On awake, logs each command-line argument and, when one follows the executable path, passes the
 * first such argument to SDK.ParseUser as the user data.
 */
using System;

class SDKListenerPC : UnityEngine.MonoBehaviour
{
    void Awake()
    {
        GetUserInfo();
    }

    void GetUserInfo()
    {
        string[] args = System.Environment.GetCommandLineArgs();
        for (int i = 0; i < args.Length; i++)
        {
            UnityEngine.Debug.Log(string.Format("cmd {0}:{1}", i, args[i]));
        }

        if (args.Length < 2)
        {
            return;
        }

        string srcValueSplit = args[1];
        SDK.ParseUser(srcValueSplit);
    }
}
