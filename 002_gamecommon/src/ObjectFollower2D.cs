/*
 * Keeps UI elements positioned over moving roles. They are grouped by type and uid, and the
 * manager refreshes them every LateUpdate. Each entry projects its role's world position plus an
 * offset into UI space, then places its RectTransform there. The entry hides itself once the point
 * leaves the screen margin. Entries whose role or RectTransform is gone are reported through
 * targetMissCallback and removed after the update pass.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectFollower2DInfo
{
    public int type;
    public uint uid;
    public GameObject go;

    public RectTransform rt;
    public RoleBase roleBase;

    //世界坐标偏移，摄像机射线位置会根据此值计算，摄像机跟随时会自动计算新位置，改变值需要主动调用更新
    public Vector3 worldOffset;
    //UGUI位置上的偏移，直接对UGUI物体的锚点位置累加此偏移
    public Vector2 uiOffset;

    public bool hide;
    /// <summary>
    /// The GameObject is active only when visible is true and hide is false. visible is set by
    /// callers, and hide by the off-screen test.
    /// </summary>
    public bool visible;

    /// <summary>
    /// rt must not be null. go is read from it here, and again in UpdateInfo when a new rt is given.
    /// </summary>
    public static ObjectFollower2DInfo CreateInstance(int type, uint uid, RectTransform rt, RoleBase roleBase)
    {
        // A new entry starts with visible false. It stays inactive and unpositioned until
        // SetVisible(true) is called.
        return new ObjectFollower2DInfo() { type = type, uid = uid, rt = rt, go = rt.gameObject, roleBase = roleBase, };
    }
    public void UpdateInfo(RectTransform rt, RoleBase roleBase)
    {
        this.rt = rt;
        if (rt != null)
        {
            this.go = rt.gameObject;
        }
        this.roleBase = roleBase;
    }

    public void SetWorldOffset(Vector3 worldOffset)
    {
        this.worldOffset = worldOffset;
    }

    public void SetUIOffset(Vector2 uiOffset)
    {
        this.uiOffset = uiOffset;
    }

    public void SetVisible(bool value)
    {
        // Repeated values return early, so SetActive runs only on a real change.
        if (value == visible)
        {
            return;
        }

        visible = value;
        go.SetActive(!hide && visible);
    }

    public void SetHide(bool value)
    {
        if (hide == value)
        {
            return;
        }

        hide = value;
        go.SetActive(!hide && visible);
    }

    public void SetTarget(RoleBase roleBase)
    {
        this.roleBase = roleBase;
    }

    /// <summary>
    /// Requires a non-null roleBase. The manager ensures this by removing entries whose role has
    /// gone missing.
    /// </summary>
    public void UpdatePos()
    {
        if (!visible)
        {
            return;
        }

        Vector3 worldPos = roleBase.GetPos() ;
        var uiPosOffset = (Vector2)PositionUtil.WorldPos2UIPosEx(worldPos + worldOffset);

        // Positions that are off screen are hidden and keep their last anchored position.
        bool hide = CheckPosInVisible(uiPosOffset);
        if (hide)
        {
            SetHide(true);
            return;
        }

        SetHide(false);

        // uiOffset is added after the off-screen test, so it never affects hiding.
        uiPosOffset += uiOffset;
        rt.anchoredPosition = uiPosOffset;
    }

    /// <summary>
    /// Returns true when the point lies outside the UI rectangle widened by OUT_SCREEN_OFFSET on
    /// each side. With an offset of 0, an x of -1 counts as off screen.
    /// </summary>
    private bool CheckPosInVisible(Vector2 uiPos)
    {
        if (uiPos.x < -ObjectFollower2DManager.OUT_SCREEN_OFFSET ||
            uiPos.y < -ObjectFollower2DManager.OUT_SCREEN_OFFSET ||
            uiPos.x > GlobalDefine.UI_WIDTH + ObjectFollower2DManager.OUT_SCREEN_OFFSET ||
            uiPos.y > GlobalDefine.UI_HEIGHT + ObjectFollower2DManager.OUT_SCREEN_OFFSET)
        {
            return true;
        }

        return false;
    }

    public void ClearData()
    {
        hide = false;
        visible = false;
    }

    public void Dispose()
    {
        uid = 0;
        rt = null;
        roleBase = null;
        hide = false;
        visible = false;

        worldOffset = Vector3.zero;
        uiOffset = Vector2.zero;
    }
}

public class ObjectFollower2DManager : MonoBehaviour
{
    public Dictionary<int, Dictionary<uint, ObjectFollower2DInfo>> infoMap = new Dictionary<int, Dictionary<uint, ObjectFollower2DInfo>>();

    /// <summary>
    /// Screen margin, in UI units, within which followers stay shown.
    /// </summary>
    public static int OUT_SCREEN_OFFSET = 0;
    public System.Action<uint, bool> targetMissCallback;
    /// <summary>
    /// Missing entries are queued here because removing them from infoMap during its enumeration
    /// would invalidate the enumerator.
    /// </summary>
    private List<ObjectFollower2DInfo>  removeList = new List<ObjectFollower2DInfo>();
    private bool needRemove = false;

    public static ObjectFollower2DManager Get(GameObject go)
    {
        var manager = go.GetComponent<ObjectFollower2DManager>();
        if (manager == null)
        {
            manager = go.AddComponent<ObjectFollower2DManager>();
        }
        return manager;
    }

    void LateUpdate()
    {
        Dictionary<int, Dictionary<uint, ObjectFollower2DInfo>>.Enumerator iter = infoMap.GetEnumerator();
        Dictionary<uint, ObjectFollower2DInfo>.Enumerator iterItem;
        while (iter.MoveNext())
        {
            iterItem = iter.Current.Value.GetEnumerator();

            while (iterItem.MoveNext())
            {
                UpdateObjectFollowerItem(iterItem.Current.Value);
            }
        }

        // Removal runs only after both loops have finished enumerating the dictionaries.
        int count = 0;
        if (needRemove)
        {
            count = removeList.Count;
            for (int i = 0; i < count; i++)
            {
                RemoveObjectFollowerInfo(removeList[i].type, removeList[i].uid);
            }

            removeList.Clear();
            needRemove = false;
        }
    }

    private void UpdateObjectFollowerItem(ObjectFollower2DInfo item)
    {
        if (CheckTargetMissing(item))
        {
            return;
        }
        item.UpdatePos();
    }

    /// <summary>
    /// A repeated type and uid refreshes the existing entry's RectTransform and role instead of
    /// adding another. Offsets and visibility are kept.
    /// </summary>
    public void AddObjectFollower(int type, uint uid, RectTransform rt, RoleBase roleBase)
    {
        Dictionary<uint, ObjectFollower2DInfo> dict;
        infoMap.TryGetValue(type, out dict);

        if (dict == null)
        {
            dict = new Dictionary<uint, ObjectFollower2DInfo>();
            infoMap.Add(type, dict);
        }
        
        if (dict.ContainsKey(uid))
        {
            dict[uid].UpdateInfo(rt, roleBase);
            return;
        }
        
        var item = ObjectFollower2DInfo.CreateInstance(type, uid, rt, roleBase);
        dict.Add(uid, item);
    }

    public void RemoveObjectFollowerInfo(int type, uint uid)
    {
        Dictionary<uint, ObjectFollower2DInfo> dict;

        infoMap.TryGetValue(type, out dict);
        if (dict != null)
        {
            if (!dict.ContainsKey(uid))
            {
                return;
            }
            // Dispose clears the entry's fields but leaves its GameObject untouched.
            dict[uid].Dispose();
            dict.Remove(uid);
        }
    }

    /// <summary>
    /// The callback's bool is true for a missing role and false for a missing RectTransform. If
    /// both are gone, it fires twice. The entry skips UpdatePos this frame and is removed
    /// afterwards.
    /// </summary>
    private bool CheckTargetMissing(ObjectFollower2DInfo item)
    {
        bool needremove = false;
        if (item.roleBase == null)
        {
            if (targetMissCallback != null)
            {
                targetMissCallback(item.uid, true);
            }
            needremove = true;
        }

        if (item.rt == null)
        {
            if (targetMissCallback != null)
            {
                targetMissCallback(item.uid, false);
            }
            needremove = true;
        }

        if (needremove)
        {
            removeList.Add(item);
            needRemove = true;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Unknown type or uid pairs are ignored. This also applies to UpdateItemUIOffset and
    /// SetItemVisible.
    /// </summary>
    public void UpdateItemWorldOffset(int type, uint uid, Vector3 worldOffset)
    {
        if (!infoMap.ContainsKey(type))
        {
            return;
        }

        if (!infoMap[type].ContainsKey(uid))
        {
            return;
        }

        infoMap[type][uid].SetWorldOffset(worldOffset);
    }

    public void UpdateItemUIOffset(int type, uint uid, Vector2 uiOffset)
    {
        if (!infoMap.ContainsKey(type))
        {
            return;
        }

        if (!infoMap[type].ContainsKey(uid))
        {
            return;
        }

        infoMap[type][uid].SetUIOffset(uiOffset);
    }

    public void SetItemVisible(int type, uint uid, bool visible)
    {
        if (!infoMap.ContainsKey(type))
        {
            return;
        }

        if (!infoMap[type].ContainsKey(uid))
        {
            return;
        }

        infoMap[type][uid].SetVisible(visible);
    }

    public void ClearData()
    {
    }
}
