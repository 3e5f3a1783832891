/*
 * Replaces the standard UI raycast with one that adds at most one hit per canvas: the
 * raycast-target graphic under the pointer with the greatest depth. It uses a camera shared
 * through the static _camera field. Raycast first rejects pointers outside that camera's viewport.
 * The static helper then scans the canvas's registered graphics and leaves the winner in static
 * fields, which the instance method reads and resets.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;

public class CustomGraphicRaycaster : GraphicRaycaster
{
    /// <summary>
    /// Shared by every instance. eventCamera returns it and Raycast dereferences it, so it must be
    /// set before any raycast.
    /// </summary>
    public static Camera _camera;

    [System.NonSerialized]
    static Graphic _graphic = null;
    static int _depth = 0;
    Canvas _canvas;

    public override Camera eventCamera
    {
        get { return _camera; }
    }

    protected override void Awake()
    {
        base.Awake();

        _canvas = GetComponent<Canvas>();
    }

    public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
    {
        if (_canvas == null)
            return;

        var viewPos = eventCamera.ScreenToViewportPoint(eventData.position);
        if (viewPos.x < 0f || viewPos.x > 1f || viewPos.y < 0f || viewPos.y > 1f)
            return;

        var ray = eventCamera.ScreenPointToRay(eventData.position);
        Raycast(_canvas, eventCamera, eventData.position);

        if (null != _graphic)
        {
            RaycastResult result = new RaycastResult
            {
                gameObject = _graphic.gameObject,
                module = this,
                distance = 100f,
                screenPosition = eventData.position,
                index = resultAppendList.Count,
                depth = _graphic.depth,
                sortingLayer = _canvas.sortingLayerID,
                sortingOrder = _canvas.sortingOrder
            };
            resultAppendList.Add(result);

            // The statics persist across calls and canvases, so without this reset a stale hit or
            // depth threshold would carry into the next raycast.
            _graphic = null;
            _depth = 0;
        }
    }

    static void SortInsert(List<Graphic> list, Graphic graphic)
    {
        int low = 0;
        int high = list.Count - 1;
        int mid = 0;
        while (low <= high)
        {
            mid = (low + high) / 2;
            if (list[low].depth > list[mid].depth)
            {
                low = mid + 1;
            }
            else
            {
                high = mid - 1;
            }
        }
        list.Insert(low, graphic);
    }

    static void Raycast(Canvas canvas, Camera eventCamera, Vector2 pointerPosition)
    {
        IList<Graphic> foundGraphics = GraphicRegistry.GetGraphicsForCanvas(canvas);
        for (int i = 0; i < foundGraphics.Count; ++i)
        {
            Graphic graphic = foundGraphics[i];

            int depth = graphic.depth;
            // Because the test is >=, among equal depths the later graphic in the registry list
            // wins. _depth rises as matches are found, which filters out shallower graphics.
            if (graphic.raycastTarget && depth >= _depth && RectTransformUtility.RectangleContainsScreenPoint(graphic.rectTransform, pointerPosition, eventCamera))
            {

                if (graphic.Raycast(pointerPosition, eventCamera))
                {
                    _graphic = foundGraphics[i];
                    _depth = depth;
                }
            }
        }
    }
}
