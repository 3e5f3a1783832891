// Stand-in for the UnityEngine.UI controls (Selectable, Button, Toggle, ToggleGroup, Slider, Scrollbar,
// InputField, ScrollRect): each holds its state and fires its events the way the game relies
// on; pointer events raised through EventSystems.UIInput reach them. Nothing renders.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [Serializable]
    public partial struct ColorBlock
    {
        public Color normalColor, highlightedColor, pressedColor, disabledColor;
        public float colorMultiplier, fadeDuration;
        public static ColorBlock defaultColorBlock => new ColorBlock
        {
            normalColor = new Color32(255, 255, 255, 255), highlightedColor = new Color32(245, 245, 245, 255),
            pressedColor = new Color32(200, 200, 200, 255), disabledColor = new Color32(200, 200, 200, 128),
            colorMultiplier = 1f, fadeDuration = 0.1f,
        };
    }

    public partial class Selectable : IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }

        [SerializeField] Transition m_Transition = Transition.ColorTint;
        [SerializeField] ColorBlock m_Colors = ColorBlock.defaultColorBlock;
        [SerializeField] Graphic m_TargetGraphic;

        public Transition transition { get => m_Transition; set => m_Transition = value; }
        public ColorBlock colors { get => m_Colors; set => m_Colors = value; }
        public Graphic targetGraphic { get => m_TargetGraphic; set => m_TargetGraphic = value; }
        public Image image { get => m_TargetGraphic as Image; set => m_TargetGraphic = value; }

        /// <summary>Interactable unless switched off here or by a CanvasGroup above it.</summary>
        public virtual bool IsInteractable()
        {
            if (!interactable) return false;
            for (var t = transform; t != null; t = t.parent)
                foreach (var g in t.GetComponents<CanvasGroup>())
                {
                    if (g.enabled && !g.interactable) return false;
                    if (g.enabled && g.ignoreParentGroups) return true;
                }
            return true;
        }

        public virtual void Select()
        {
            if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject);
        }

        /// <summary>
        /// Selects on any pointer button here. Unity's Selectable ignores all but the left button,
        /// and it also needs a navigation mode other than None before it selects.
        /// </summary>
        public virtual void OnPointerDown(PointerEventData eventData) { if (IsActive() && IsInteractable()) Select(); }
        /// <summary>
        /// Empty here, as are enter, exit, select and deselect. In Unity these update the pressed,
        /// pointer-inside and selected state and run the colour, sprite or animation transition, so
        /// no transition state exists in this stub.
        /// </summary>
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
        public virtual void OnSelect(BaseEventData eventData) { }
        public virtual void OnDeselect(BaseEventData eventData) { }
    }

    public partial class Button : IPointerClickHandler
    {
        void Press()
        {
            if (!IsActive() || !IsInteractable()) return;
            m_OnClick.Invoke();
        }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            Press();
        }
    }

    public partial class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable] public partial class ToggleEvent : UnityEvent<bool> { }

        public Graphic graphic;
        [SerializeField] ToggleGroup m_Group;
        [SerializeField] bool m_IsOn;
        public ToggleEvent onValueChanged = new ToggleEvent();

        public ToggleGroup group
        {
            get => m_Group;
            set
            {
                if (m_Group != null) m_Group.UnregisterToggle(this);
                m_Group = value;
                if (m_Group != null && IsActive())
                {
                    m_Group.RegisterToggle(this);
                    if (m_IsOn) m_Group.NotifyToggleOn(this);
                }
            }
        }

        public bool isOn { get => m_IsOn; set => Set(value, true); }

        void Set(bool value, bool sendCallback)
        {
            if (m_IsOn == value) return;
            m_IsOn = value;
            // In a group that may not be left empty, the last toggle on stays on.
            if (m_Group != null && IsActive())
            {
                if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this, sendCallback);
                }
            }
            // The checkmark's alpha jumps at once here. Unity cross-fades it over a short time
            // unless the toggle transition is None.
            if (graphic != null) graphic.canvasRenderer.SetAlpha(m_IsOn ? 1f : 0f);
            if (sendCallback) onValueChanged.Invoke(m_IsOn);
        }

        protected override void OnEnable()
        {
            if (m_Group != null)
            {
                m_Group.RegisterToggle(this);
                // Other toggles go off without callbacks here. On enable, Unity re-registers
                // through its group setter, which notifies the group with callbacks.
                if (m_IsOn) m_Group.NotifyToggleOn(this, false);
            }
        }
        protected override void OnDisable() { if (m_Group != null) m_Group.UnregisterToggle(this); }

        void InternalToggle()
        {
            if (!IsActive() || !IsInteractable()) return;
            isOn = !isOn;
        }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            InternalToggle();
        }
    }

    public partial class ToggleGroup : UIBehaviour
    {
        [SerializeField] bool m_AllowSwitchOff;
        [NonSerialized] readonly List<Toggle> m_Toggles = new List<Toggle>();

        public bool allowSwitchOff { get => m_AllowSwitchOff; set => m_AllowSwitchOff = value; }

        public void RegisterToggle(Toggle toggle) { if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle); }
        public void UnregisterToggle(Toggle toggle) { m_Toggles.Remove(toggle); }

        /// <summary>toggle went on: every other toggle of the group goes off.</summary>
        public void NotifyToggleOn(Toggle toggle) => NotifyToggleOn(toggle, true);
        /// <summary>
        /// No membership check here. Unity throws an ArgumentException when toggle is not
        /// registered with the group.
        /// </summary>
        public void NotifyToggleOn(Toggle toggle, bool sendCallback)
        {
            foreach (var t in m_Toggles.ToArray())
            {
                if (t == toggle || !t.isOn) continue;
                if (sendCallback) t.isOn = false;
                else t.SetIsOnSilently(false);
            }
        }

        public bool AnyTogglesOn() => m_Toggles.Exists(t => t.isOn);

        public void SetAllTogglesOff()
        {
            bool old = m_AllowSwitchOff;
            m_AllowSwitchOff = true;
            foreach (var t in m_Toggles.ToArray()) t.isOn = false;
            m_AllowSwitchOff = old;
        }
    }

    public partial class Toggle
    {
        internal void SetIsOnSilently(bool value) => Set(value, false);
    }

    public partial class Scrollbar : Selectable
    {
        [Serializable] public partial class ScrollEvent : UnityEvent<float> { }

        [SerializeField] float m_Value, m_Size = 0.2f;
        [SerializeField] int m_NumberOfSteps;
        [NonSerialized] ScrollEvent m_OnValueChanged = new ScrollEvent();

        public float size { get => m_Size; set => m_Size = Mathf.Clamp01(value); }
        public float value
        {
            get
            {
                float v = m_Value;
                if (m_NumberOfSteps > 1) v = Mathf.Round(v * (m_NumberOfSteps - 1)) / (m_NumberOfSteps - 1);
                return v;
            }
            set => Set(value);
        }

        void Set(float input)
        {
            float old = value;
            m_Value = Mathf.Clamp01(input);
            if (old != value) m_OnValueChanged.Invoke(value);
        }
    }

    public partial class InputField : Selectable
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }
        [Serializable] public partial class SubmitEvent : UnityEvent<string> { }
        [Serializable] public partial class OnChangeEvent : UnityEvent<string> { }

        [SerializeField] Text m_TextComponent;
        [SerializeField] Graphic m_Placeholder;
        [SerializeField] string m_Text = "";
        [SerializeField] int m_CharacterLimit;
        [SerializeField] ContentType m_ContentType;
        [SerializeField] LineType m_LineType;
        [NonSerialized] OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        [NonSerialized] SubmitEvent m_OnEndEdit = new SubmitEvent();
        [NonSerialized] bool m_Focused;

        public Text textComponent { get => m_TextComponent; set { m_TextComponent = value; UpdateLabel(); } }
        public Graphic placeholder { get => m_Placeholder; set { m_Placeholder = value; UpdateLabel(); } }
        public OnChangeEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public OnChangeEvent onValueChange { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public SubmitEvent onEndEdit { get => m_OnEndEdit; set => m_OnEndEdit = value; }
        public LineType lineType { get => m_LineType; set => m_LineType = value; }
        public bool multiLine => m_LineType != LineType.SingleLine;
        public bool isFocused => m_Focused;
        public int caretPosition { get; set; }
        public int characterLimit
        {
            get => m_CharacterLimit;
            set { m_CharacterLimit = Math.Max(0, value); if (m_CharacterLimit > 0 && m_Text.Length > m_CharacterLimit) text = m_Text; }
        }

        /// <summary>The text; longer text is cut to characterLimit, and a change fires onValueChanged.</summary>
        public string text
        {
            get => m_Text;
            set
            {
                value = value ?? "";
                // No content-type filtering happens here. Unity also drops characters the content
                // type forbids, such as letters in IntegerNumber, and removes \0 from multi-line
                // text too.
                if (!multiLine) value = value.Replace("\0", "").Replace("\n", "").Replace("\r", "");
                if (m_CharacterLimit > 0 && value.Length > m_CharacterLimit) value = value.Substring(0, m_CharacterLimit);
                if (m_Text == value) return;
                m_Text = value;
                caretPosition = Math.Min(caretPosition, m_Text.Length);
                UpdateLabel();
                m_OnValueChanged.Invoke(m_Text);
            }
        }

        void UpdateLabel()
        {
            if (m_TextComponent != null)
                m_TextComponent.text = m_ContentType == ContentType.Password || m_ContentType == ContentType.Pin ? new string('*', m_Text.Length) : m_Text;
            if (m_Placeholder != null) m_Placeholder.enabled = string.IsNullOrEmpty(m_Text);
        }

        /// <summary>
        /// Focus is immediate here. Unity defers it, so isFocused only turns true on the next
        /// LateUpdate.
        /// </summary>
        public void ActivateInputField() { if (IsActive() && IsInteractable()) m_Focused = true; }

        /// <summary>Leaving the field ends the edit: onEndEdit gets the text.</summary>
        public void DeactivateInputField()
        {
            if (!m_Focused) return;
            m_Focused = false;
            m_OnEndEdit.Invoke(m_Text);
        }

        public override void OnSelect(BaseEventData eventData) { base.OnSelect(eventData); ActivateInputField(); }
        public override void OnDeselect(BaseEventData eventData) { DeactivateInputField(); base.OnDeselect(eventData); }
    }

    /// <summary>
    /// Scroll view: the content moves inside the viewport; normalized positions are the content's
    /// offset over the part of it that does not fit (0 = left/bottom, 1 = right/top), with the content
    /// anchored at the viewport's top left.
    /// </summary>
    public partial class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }
        [Serializable] public partial class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] RectTransform m_Content, m_Viewport;
        [SerializeField] bool m_Horizontal = true, m_Vertical = true, m_Inertia = true;
        [SerializeField] MovementType m_MovementType = MovementType.Elastic;
        [SerializeField] float m_DecelerationRate = 0.135f;
        [SerializeField] Scrollbar m_HorizontalScrollbar, m_VerticalScrollbar;
        [NonSerialized] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        [NonSerialized] Vector2 m_Velocity;
        [NonSerialized] bool m_Dragging;

        public RectTransform content { get => m_Content; set => m_Content = value; }
        public RectTransform viewport { get => m_Viewport; set => m_Viewport = value; }
        public bool horizontal { get => m_Horizontal; set => m_Horizontal = value; }
        public bool vertical { get => m_Vertical; set => m_Vertical = value; }
        public bool inertia { get => m_Inertia; set => m_Inertia = value; }
        public ScrollRectEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public Vector2 velocity { get => m_Velocity; set => m_Velocity = value; }

        RectTransform viewRect => m_Viewport != null ? m_Viewport : transform as RectTransform;

        /// <summary>How far the content overhangs the view on each axis (never negative).</summary>
        Vector2 Overhang()
        {
            if (m_Content == null || viewRect == null) return Vector2.zero;
            var c = m_Content.rect.size; var v = viewRect.rect.size;
            return new Vector2(Math.Max(0, c.x - v.x), Math.Max(0, c.y - v.y));
        }

        public float horizontalNormalizedPosition
        {
            // Unity measures the content's bounds against the viewport, so any anchor or pivot
            // works. This arithmetic on anchoredPosition makes no such adjustment.
            get { var o = Overhang(); return o.x <= 0 ? (m_Content != null && m_Content.anchoredPosition.x < 0 ? 1 : 0) : Mathf.Clamp01(-m_Content.anchoredPosition.x / o.x); }
            set => SetNormalizedPosition(value, 0);
        }
        public float verticalNormalizedPosition
        {
            get { var o = Overhang(); return o.y <= 0 ? (m_Content != null && m_Content.anchoredPosition.y > 0 ? 0 : 1) : Mathf.Clamp01(1f - m_Content.anchoredPosition.y / o.y); }
            set => SetNormalizedPosition(value, 1);
        }
        public Vector2 normalizedPosition
        {
            get => new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition);
            set { SetNormalizedPosition(value.x, 0); SetNormalizedPosition(value.y, 1); }
        }

        protected virtual void SetNormalizedPosition(float value, int axis)
        {
            if (m_Content == null) return;
            var o = Overhang();
            var p = m_Content.anchoredPosition;
            if (axis == 0) p.x = -Mathf.Clamp01(value) * o.x; else p.y = (1f - Mathf.Clamp01(value)) * o.y;
            SetContentAnchoredPosition(p);
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (!m_Horizontal) position.x = m_Content.anchoredPosition.x;
            if (!m_Vertical) position.y = m_Content.anchoredPosition.y;
            if (position == m_Content.anchoredPosition) return;
            m_Content.anchoredPosition = position;
            UpdateScrollbars();
            m_OnValueChanged.Invoke(normalizedPosition);
        }

        void UpdateScrollbars()
        {
            if (m_HorizontalScrollbar != null) m_HorizontalScrollbar.value = horizontalNormalizedPosition;
            if (m_VerticalScrollbar != null) m_VerticalScrollbar.value = verticalNormalizedPosition;
        }

        /// <summary>Keeps the content inside its bounds when the movement is clamped or elastic.</summary>
        Vector2 Clamp(Vector2 p)
        {
            // Elastic clamps hard here, exactly like Clamped. Unity lets an elastic drag pull the
            // content past its edge with growing resistance and springs it back in LateUpdate.
            if (m_MovementType == MovementType.Unrestricted) return p;
            var o = Overhang();
            return new Vector2(Mathf.Clamp(p.x, -o.x, 0), Mathf.Clamp(p.y, 0, o.y));
        }

        public void StopMovement() { m_Velocity = Vector2.zero; }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { m_Velocity = Vector2.zero; }
        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive()) return;
            m_Dragging = true;
        }
        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging || m_Content == null) return;
            // Moves by the raw screen delta. Unity maps the pointer into the viewport's local
            // space, so canvas scale changes the distance, and it computes velocity in LateUpdate
            // from the position change.
            SetContentAnchoredPosition(Clamp(m_Content.anchoredPosition + eventData.delta));
            if (Time.unscaledDeltaTime > 0) m_Velocity = eventData.delta / Time.unscaledDeltaTime;
        }
        public virtual void OnEndDrag(PointerEventData eventData)
        {
            m_Dragging = false;
            if (!m_Inertia) m_Velocity = Vector2.zero;
        }

        /// <summary>After a drag the content glides on with its velocity, slowing by decelerationRate.</summary>
        protected virtual void LateUpdate()
        {
            if (m_Content == null || m_Dragging || m_Velocity == Vector2.zero) return;
            float dt = Time.unscaledDeltaTime;
            if (!m_Inertia) { m_Velocity = Vector2.zero; return; }
            // Unity decays and stops each axis on its own once that axis falls below 1. Here both
            // axes stop together once the whole vector is shorter than 1.
            m_Velocity *= (float)Math.Pow(m_DecelerationRate, dt);
            if (m_Velocity.magnitude < 1) m_Velocity = Vector2.zero;
            SetContentAnchoredPosition(Clamp(m_Content.anchoredPosition + m_Velocity * dt));
        }
    }
}
