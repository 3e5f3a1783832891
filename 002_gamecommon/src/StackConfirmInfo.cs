/*
 * Pooled data for one confirm entry: an id, a title, a content string, and OK and cancel callbacks
 * that take an int. Get reuses an instance from RecycleManager or creates one. Release resets
 * every field through Dispose and pushes the instance back into the pool.
 */
using System;

public class StackConfirmInfo {

    private static int _recycleKey;
    public int _id;
    public string _title = "";
    public string _content = "";
    public Action<int> _callbackOK;
    public Action<int> _callbackCalcel;

    /// <summary>
    /// 回收机制
    /// </summary>
    /// <returns></returns>
    public static StackConfirmInfo Get() {
        // The recycle id is looked up once from the type's full name and cached, and Release
        // pushes under that cached id.
        if (_recycleKey == 0) {
            _recycleKey = RecycleManager.GetRecycleId(typeof(StackConfirmInfo).FullName);
        }
        StackConfirmInfo info = RecycleManager.PopObj<StackConfirmInfo>(_recycleKey);
        if (info == null) {
            info = new StackConfirmInfo();
        }
        return info;
    }

    public static void Release(StackConfirmInfo stackConfirmInfo) {
        if (stackConfirmInfo == null) {
            return;
        }
        stackConfirmInfo.Dispose();
        RecycleManager.PushObj(_recycleKey, stackConfirmInfo, 5f);
    }

    public void Dispose() {
        _id = 0;
        _title = "";
        _content = "";
        _callbackOK = null;
        _callbackCalcel = null;
    }

}
