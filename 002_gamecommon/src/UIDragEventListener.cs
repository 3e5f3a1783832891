/*
 * Forwards uGUI begin-drag, drag and end-drag events on one GameObject to optional delegates.
 * Before each callback it stores the latest PointerEventData in _pointEventData, so handlers can
 * read it there. Get returns the existing listener or adds one, so repeated calls on the same
 * object share one set of delegates.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Ugui事件处理，需至少在其中一个Ugui图形组件上添加
/// </summary>
public class UIDragEventListener : MonoBehaviour ,IBeginDragHandler,IDragHandler,IEndDragHandler
{
    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate _onBeginDrag;

    public delegate void VectorDelegate(GameObject go,Vector2 delta);
    public VectorDelegate _onDrag;

    public VoidDelegate _onDragOut;

    public object _param;

    public PointerEventData _pointEventData;


    static public UIDragEventListener Get(GameObject go)
    {
        UIDragEventListener listener = go.GetComponent<UIDragEventListener>();
        if (null == listener) listener = go.AddComponent<UIDragEventListener>();
        return listener;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        _pointEventData = eventData;
        if (_onBeginDrag != null) _onBeginDrag(gameObject);
    }

    public void OnDrag(PointerEventData eventData)
    {
        _pointEventData = eventData;
        // Only the frame's delta is passed to the handler; position and other pointer details have
        // to be read from _pointEventData.
        if (_onDrag != null) _onDrag(gameObject, eventData.delta);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        _pointEventData = eventData;
        if (_onDragOut != null) _onDragOut(gameObject);
    }

}
