// Stand-in for the UnityEngine.UI graphics and canvas parts (Graphic, Text, Image, RawImage,
// CanvasRenderer, Canvas, CanvasGroup, CanvasScaler, GraphicRaycaster, Mask): they hold
// what the game sets and reads; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum HorizontalWrapMode { Wrap, Overflow }
    public enum VerticalWrapMode { Truncate, Overflow }

    public sealed partial class CanvasRenderer : Component
    {
        /// <summary>
        /// SetAlpha does nothing in this stub, while Unity's multiplies the alpha of everything
        /// this renderer draws.
        /// </summary>
        public void SetAlpha(float alpha) { }
        public bool cull { get; set; }
    }

    public partial class Canvas
    {
        public RenderMode renderMode { get; set; }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public bool overrideSorting { get; set; }
        public bool pixelPerfect { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public Canvas rootCanvas
        {
            get
            {
                Canvas root = this;
                for (var t = transform.parent; t != null; t = t.parent) { var c = t.GetComponent<Canvas>(); if (c != null) root = c; }
                return root;
            }
        }
    }

    public sealed partial class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }
}

namespace UnityEngine.UI
{
    public partial class Graphic
    {
        [NonSerialized] CanvasRenderer m_CanvasRenderer;
        [SerializeField] protected Material m_Material;

        public CanvasRenderer canvasRenderer => m_CanvasRenderer ?? (m_CanvasRenderer = GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>());
        public Canvas canvas => GetComponentInParent<Canvas>();
        /// <summary>Drawing order within the root canvas (depth first); -1 when not drawn.</summary>
        public int depth
        {
            get
            {
                var c = canvas != null ? canvas.rootCanvas : null;
                if (c == null || !isActiveAndEnabled) return -1;
                return Array.IndexOf(c.GetComponentsInChildren<Graphic>(), this);
            }
        }
        public static Material defaultGraphicMaterial => s_Default ?? (s_Default = new Material(null) { name = "Default UI Material" });
        static Material s_Default;
        public virtual Material defaultMaterial => defaultGraphicMaterial;
        public virtual Material material { get => m_Material != null ? m_Material : defaultMaterial; set => m_Material = value; }
        public virtual Texture mainTexture => null;

        public virtual void SetAllDirty() { SetLayoutDirty(); SetVerticesDirty(); SetMaterialDirty(); }
        /// <summary>
        /// Both do nothing here, while Unity's mark the layout, or the material, for a rebuild at
        /// the next canvas update.
        /// </summary>
        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() => CanvasUpdateRegistry.RegisterForGraphicRebuild(this);
        public virtual void SetMaterialDirty() { }
        public virtual void SetNativeSize() { }

        protected override void OnEnable() { base.OnEnable(); SetAllDirty(); }

        /// <summary>The canvas update: at PreRender the geometry is built again.</summary>
        public virtual void Rebuild(CanvasUpdate update) { if (update == CanvasUpdate.PreRender) UpdateGeometry(); }

        /// <summary>Builds the mesh: OnPopulateMesh, then each mesh modifier (Shadow, Outline …) on the object.</summary>
        protected virtual void UpdateGeometry()
        {
            var vh = new VertexHelper();
            OnPopulateMesh(vh);
            // The finished VertexHelper is dropped here, while Unity fills a mesh from it and
            // hands that to the CanvasRenderer.
            foreach (var m in GetComponents<IMeshModifier>())
                if (!(m is Behaviour b) || b.isActiveAndEnabled) m.ModifyMesh(vh);
        }

        /// <summary>A quad over the object's rect in its colour.</summary>
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            if (rectTransform == null) return;
            var r = rectTransform.rect;
            Color32 c = color;
            vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(0, 0));
            vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(0, 1));
            vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(1, 1));
            vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(1, 0));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }

        /// <summary>
        /// This sets the alpha at once and ignores duration, while Unity's fades the alpha over
        /// that time.
        /// </summary>
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => canvasRenderer.SetAlpha(alpha);
    }

    public enum CanvasUpdate { Prelayout, Layout, PostLayout, PreRender, LatePreRender, MaxUpdateValue }

    /// <summary>Graphics whose mesh must be built again; they are rebuilt once a frame, after Update.</summary>
    public partial class CanvasUpdateRegistry
    {
        static readonly List<Graphic> s_Dirty = new List<Graphic>();
        static bool s_Hooked;

        public static void RegisterForGraphicRebuild(Graphic element)
        {
            if (!s_Hooked) { s_Hooked = true; EngineLoop.AddUpdateHook(PerformUpdate); EngineLoop.OnReset += () => s_Dirty.Clear(); }
            if (!s_Dirty.Contains(element)) s_Dirty.Add(element);
        }

        static void PerformUpdate()
        {
            var list = s_Dirty.ToArray();
            s_Dirty.Clear();
            foreach (var g in list)
            {
                if (g == null || !g.IsActive()) continue;
                try { g.Rebuild(CanvasUpdate.PreRender); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }
    }

    public partial class MaskableGraphic
    {
    }

    public partial class Text
    {
        [SerializeField] Font m_Font;
        public Font font { get => m_Font; set => m_Font = value; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool supportRichText { get; set; } = true;
        public bool resizeTextForBestFit { get; set; }
        public float lineSpacing { get; set; } = 1f;
        public HorizontalWrapMode horizontalOverflow { get; set; }
        public VerticalWrapMode verticalOverflow { get; set; }
        public override Texture mainTexture => m_Font != null ? m_Font.material?.mainTexture : null;
        /// <summary>
        /// This is fixed at 1, while Unity derives it from the canvas scale factor, and for
        /// non-dynamic fonts from the font's size.
        /// </summary>
        public float pixelsPerUnit => 1f;

        [NonSerialized] TextGenerator m_Generator;
        protected bool m_DisableFontTextureRebuiltCallback;
        public TextGenerator cachedTextGenerator => m_Generator ?? (m_Generator = new TextGenerator());
        public TextGenerator cachedTextGeneratorForLayout => cachedTextGenerator;

        public TextGenerationSettings GetGenerationSettings(Vector2 extents) => new TextGenerationSettings
        {
            font = m_Font, fontSize = fontSize, fontStyle = fontStyle, lineSpacing = lineSpacing, richText = supportRichText,
            textAnchor = alignment, generationExtents = extents, horizontalOverflow = horizontalOverflow,
            verticalOverflow = verticalOverflow, resizeTextForBestFit = resizeTextForBestFit, color = color,
            scaleFactor = 1f, updateBounds = false,
        };

        /// <summary>The text laid out in the object's rect by the TextGenerator, one quad per character.</summary>
        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            toFill.Clear();
            if (rectTransform == null) return;
            var settings = GetGenerationSettings(rectTransform.rect.size);
            settings.pivot = rectTransform.pivot;
            cachedTextGenerator.Populate(text, settings);
            var verts = cachedTextGenerator.verts;
            var quad = new UIVertex[4];
            for (int i = 0; i + 3 < verts.Count; i += 4)
            {
                for (int k = 0; k < 4; k++) quad[k] = verts[i + k];
                toFill.AddUIVertexQuad(quad);
            }
        }

        /// <summary>Width the text takes on one line at its font size (see TextGenerator).</summary>
        public virtual float preferredWidth => cachedTextGenerator.GetPreferredWidth(text, GetGenerationSettings(Vector2.zero));
        /// <summary>Height of the text wrapped to this object's width.</summary>
        public virtual float preferredHeight => cachedTextGenerator.GetPreferredHeight(text, GetGenerationSettings(new Vector2(rectTransform != null ? rectTransform.rect.width : 0f, 0f)));
    }

    public partial class Image
    {
        public enum Type { Simple, Sliced, Tiled, Filled }

        [SerializeField] Sprite m_Sprite;
        [NonSerialized] Sprite m_OverrideSprite;
        /// <summary>
        /// The setter only stores the sprite, while Unity's also marks the graphic dirty so it is
        /// rebuilt.
        /// </summary>
        public Sprite sprite { get => m_Sprite; set { m_Sprite = value; } }
        public Sprite overrideSprite { get => m_OverrideSprite != null ? m_OverrideSprite : m_Sprite; set => m_OverrideSprite = value; }
        /// <summary>
        /// type and preserveAspect do not change the mesh here: the inherited OnPopulateMesh draws
        /// one plain quad, while Unity slices, tiles or fills the sprite.
        /// </summary>
        public Type type { get; set; }
        public bool preserveAspect { get; set; }
        public override Texture mainTexture => overrideSprite != null ? overrideSprite.texture : null;

        /// <summary>Sizes the object to its sprite's pixel size.</summary>
        public override void SetNativeSize()
        {
            var s = overrideSprite;
            if (s == null || rectTransform == null) return;
            var rt = rectTransform;
            rt.anchorMax = rt.anchorMin;
            rt.sizeDelta = new Vector2(s.rect.width, s.rect.height);
        }
    }

    public partial class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;
        public Texture texture { get => m_Texture; set => m_Texture = value; }
        public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
        public override Texture mainTexture => m_Texture;

        public override void SetNativeSize()
        {
            if (m_Texture == null || rectTransform == null) return;
            var rt = rectTransform;
            rt.anchorMax = rt.anchorMin;
            rt.sizeDelta = new Vector2(m_Texture.width * uvRect.width, m_Texture.height * uvRect.height);
        }
    }

    public partial class Mask : UIBehaviour
    {
        public bool showMaskGraphic { get; set; } = true;
    }

    public partial class CanvasScaler : UIBehaviour
    {
    }

    public partial class GraphicRaycaster : BaseRaycaster
    {
        public bool ignoreReversedGraphics { get; set; } = true;

        /// <summary>No screen here: nothing is under a screen position.</summary>
        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList) { }
    }
}
