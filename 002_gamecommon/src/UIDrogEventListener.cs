/*
 * Forwards a uGUI drop onto this GameObject to _onDrop, after storing the event in
 * _pointEventData. Get reuses an existing listener or adds one, so a later assignment to _onDrop
 * replaces the earlier handler.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Ugui事件处理，需至少在其中一个Ugui图形组件上添加
/// </summary>
public class UIDrogEventListener : MonoBehaviour, IDropHandler
{
    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate _onDrop;

    public object _param;

    public PointerEventData _pointEventData;



    static public UIDrogEventListener Get(GameObject go)
    {
        UIDrogEventListener listener = go.GetComponent<UIDrogEventListener>();
        if (null == listener) listener = go.AddComponent<UIDrogEventListener>();
        return listener;
    }

    public void OnDrop(PointerEventData eventData)
    {
        _pointEventData = eventData;
        if (_onDrop != null) _onDrop(gameObject);
    }
}
