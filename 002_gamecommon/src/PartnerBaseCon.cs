/*
 * Base for partner view controllers that wrap a GameObject. The constructor stores the object and
 * then calls the virtual InitView.
 */
using UnityEngine;

public class PartnerBaseCon
{
    protected GameObject CacheGo
    {
        get
        {
            return go;
        }
    }
    private GameObject go;

    /// <summary>
    /// Subclass constructor bodies have not run yet when InitView executes, so overrides see only
    /// fields set by initializers.
    /// </summary>
    public PartnerBaseCon(GameObject _go)
    {
        go = _go;
        InitView();
    }

    protected virtual void InitView()
    {

    }

    public virtual void OnEquipUpdate(int equipUID)
    {
        
    }
    protected T GetComponent<T>(string path) where T : MonoBehaviour
    {
        // The caller must pass a child path that exists.
        Transform t = go.transform.FindChild(path);
        T tt = t.GetComponent<T>();
        return tt;
    }
    protected GameObject GetGameObject(string path)
    {
        Transform t = go.transform.FindChild(path);
        if (null != t)
        {
            return t.gameObject;
        }
        return null;
    }
}
