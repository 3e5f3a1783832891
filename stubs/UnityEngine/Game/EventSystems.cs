// Stand-in for UnityEngine.EventSystems: event data, the handler interfaces, ExecuteEvents (finds the
// components of an object that handle an event and calls them), raycasters. Nothing is
// hit-tested on screen: the player raises pointer events on a chosen object through UIInput.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IInitializePotentialDragHandler : IEventSystemHandler { void OnInitializePotentialDrag(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }

    public partial class BaseEventData
    {
        /// <summary>
        /// The event system passed in is not kept here, while Unity's BaseEventData stores it and
        /// reads the current input module and selected object through it.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public partial struct RaycastResult
    {
        public GameObject gameObject;
        public float distance;
        public int depth;
        public Vector2 screenPosition;
        public BaseRaycaster module;
        public int index;
        public int sortingLayer;
        public int sortingOrder;
    }

    public partial class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public GameObject pointerEnter { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject rawPointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
        public bool eligibleForClick { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public float clickTime { get; set; }
        public int clickCount { get; set; }
        public bool dragging { get; set; }
        public InputButton button { get; set; }
    }

    public static partial class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static T ValidateEventData<T>(BaseEventData data) where T : class
        {
            if (data is T t) return t;
            throw new ArgumentException("Invalid type: " + data.GetType() + " passed to event expecting " + typeof(T));
        }

        public static EventFunction<IPointerEnterHandler> pointerEnterHandler { get; } = (h, d) => h.OnPointerEnter(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IPointerExitHandler> pointerExitHandler { get; } = (h, d) => h.OnPointerExit(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IPointerDownHandler> pointerDownHandler { get; } = (h, d) => h.OnPointerDown(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IPointerUpHandler> pointerUpHandler { get; } = (h, d) => h.OnPointerUp(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IPointerClickHandler> pointerClickHandler { get; } = (h, d) => h.OnPointerClick(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IInitializePotentialDragHandler> initializePotentialDrag { get; } = (h, d) => h.OnInitializePotentialDrag(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IBeginDragHandler> beginDragHandler { get; } = (h, d) => h.OnBeginDrag(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IDragHandler> dragHandler { get; } = (h, d) => h.OnDrag(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IEndDragHandler> endDragHandler { get; } = (h, d) => h.OnEndDrag(ValidateEventData<PointerEventData>(d));
        public static EventFunction<IDropHandler> dropHandler { get; } = (h, d) => h.OnDrop(ValidateEventData<PointerEventData>(d));
        public static EventFunction<ISelectHandler> selectHandler { get; } = (h, d) => h.OnSelect(d);
        public static EventFunction<IDeselectHandler> deselectHandler { get; } = (h, d) => h.OnDeselect(d);

        /// <summary>The components of target that handle T (behaviours only while active and enabled).</summary>
        static List<T> Handlers<T>(GameObject target) where T : IEventSystemHandler
        {
            var r = new List<T>();
            if (target == null || !target.activeInHierarchy) return r;
            foreach (var c in target.GetComponents<Component>())
            {
                if (!(c is T h)) continue;
                if (c is Behaviour b && !b.isActiveAndEnabled) continue;
                r.Add(h);
            }
            return r;
        }

        /// <summary>Calls every handler of T on target; true if there was one.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            var hs = Handlers<T>(target);
            foreach (var h in hs)
            {
                try { functor(h, eventData); }
                catch (Exception e) { Debug.LogException(e); }
            }
            return hs.Count > 0;
        }

        public static bool CanHandleEvent<T>(GameObject go) where T : IEventSystemHandler => Handlers<T>(go).Count > 0;

        /// <summary>The object itself or its nearest parent that handles T.</summary>
        public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
        {
            for (var t = root != null ? root.transform : null; t != null; t = t.parent)
                if (CanHandleEvent<T>(t.gameObject)) return t.gameObject;
            return null;
        }

        /// <summary>Sends the event to the object or the nearest parent that handles it; returns that object.</summary>
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
        {
            var go = GetEventHandler<T>(root);
            if (go != null) Execute(go, eventData, callbackFunction);
            return go;
        }
    }

    public partial class EventSystem
    {
        GameObject m_CurrentSelected;

        public void SetSelectedGameObject(GameObject selected) => SetSelectedGameObject(selected, new BaseEventData(this));
        /// <summary>
        /// There is no guard against selecting again from inside a select or deselect handler,
        /// while Unity logs an error and ignores a selection started during another one.
        /// </summary>
        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            if (selected == m_CurrentSelected) return;
            ExecuteEvents.Execute(m_CurrentSelected, pointer, ExecuteEvents.deselectHandler);
            m_CurrentSelected = selected;
            ExecuteEvents.Execute(m_CurrentSelected, pointer, ExecuteEvents.selectHandler);
        }
    }

    public abstract partial class BaseRaycaster : UIBehaviour
    {
        public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);
        public virtual Camera eventCamera => null;
    }

    /// <summary>
    /// The stand-in's pointer: what a touch on the screen would do to a UI object, raised by the player
    /// or a test. Click sends down, up and click the way the input module does: down goes to the object
    /// or its nearest parent that handles it, the click to the object that handles clicks.
    /// </summary>
    public static partial class UIInput
    {
        static PointerEventData NewData(GameObject target, Vector2? at = null)
        {
            var pos = at ?? (target.transform is RectTransform rt ? (Vector2)rt.position : Vector2.zero);
            return new PointerEventData(EventSystem.current)
            {
                position = pos, pressPosition = pos, button = PointerEventData.InputButton.Left,
                pointerEnter = target, rawPointerPress = target, eligibleForClick = true, clickCount = 1,
                clickTime = Time.unscaledTime,
                pointerCurrentRaycast = new RaycastResult { gameObject = target, screenPosition = pos },
                pointerPressRaycast = new RaycastResult { gameObject = target, screenPosition = pos },
            };
        }

        /// <summary>Whether a touch can reach the object: active, and no CanvasGroup above it blocks raycasts.</summary>
        public static bool CanReach(GameObject target)
        {
            if (target == null || !target.activeInHierarchy) return false;
            for (var t = target.transform; t != null; t = t.parent)
                foreach (var g in t.GetComponents<CanvasGroup>())
                {
                    if (g.enabled && !g.blocksRaycasts) return false;
                    if (g.enabled && g.ignoreParentGroups) return true;
                }
            return true;
        }

        /// <summary>A tap on target (at a screen point if given): enter, down, up, click, exit. Returns the object whose click handler ran (or null).</summary>
        public static GameObject Click(GameObject target, Vector2? at = null)
        {
            if (!CanReach(target)) return null;
            var data = NewData(target, at);
            ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerEnterHandler);
            var down = ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerDownHandler);
            var clickHandler = ExecuteEvents.GetEventHandler<IPointerClickHandler>(target);
            data.pointerPress = down ?? clickHandler;
            ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerUpHandler);
            GameObject clicked = null;
            if (clickHandler != null && data.eligibleForClick)
            {
                ExecuteEvents.Execute(clickHandler, data, ExecuteEvents.pointerClickHandler);
                clicked = clickHandler;
            }
            data.pointerPress = null;
            ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerExitHandler);
            return clicked;
        }

        /// <summary>A drag over target by delta (in steps): begin, drag, end, then a drop on dropOn if given.</summary>
        public static void Drag(GameObject target, Vector2 delta, int steps = 1, GameObject dropOn = null)
        {
            if (!CanReach(target)) return;
            var data = NewData(target);
            ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerDownHandler);
            var dragGo = ExecuteEvents.GetEventHandler<IDragHandler>(target);
            data.pointerDrag = dragGo;
            ExecuteEvents.Execute(dragGo, data, ExecuteEvents.initializePotentialDrag);
            data.dragging = true; data.eligibleForClick = false;
            ExecuteEvents.Execute(dragGo, data, ExecuteEvents.beginDragHandler);
            steps = Math.Max(1, steps);
            for (int i = 0; i < steps; i++)
            {
                data.delta = delta / steps;
                data.position += data.delta;
                ExecuteEvents.Execute(dragGo, data, ExecuteEvents.dragHandler);
            }
            ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerUpHandler);
            if (dropOn != null) ExecuteEvents.ExecuteHierarchy(dropOn, data, ExecuteEvents.dropHandler);
            ExecuteEvents.Execute(dragGo, data, ExecuteEvents.endDragHandler);
            data.dragging = false; data.pointerDrag = null;
        }
    }
}
