// Stand-in for the Unity engine's global render settings and helpers (RenderSettings, LightmapSettings,
// LightmapData, Graphics, CombineInstance, Random): settings are plain values; Random is a real
// pseudo-random source with Unity's ranges (int max exclusive, float max inclusive).
using System;

namespace UnityEngine
{
    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }
    public enum LightmapsMode { NonDirectional = 0, CombinedDirectional = 1 }

    public static partial class RenderSettings
    {
        public static bool fog { get; set; }
        public static Color fogColor { get; set; }
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static float fogDensity { get; set; }
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static Color ambientLight { get; set; }
        public static float haloStrength { get; set; }
        public static float flareStrength { get; set; }
        public static float flareFadeSpeed { get; set; }
    }

    public sealed partial class LightmapData
    {
        public Texture2D lightmapLight { get; set; }
    }

    public static partial class LightmapSettings
    {
        static LightmapData[] s_Maps = new LightmapData[0];
        public static LightmapData[] lightmaps { get => s_Maps; set => s_Maps = value ?? new LightmapData[0]; }
        public static LightmapsMode lightmapsMode { get; set; }
    }

    public static partial class Graphics
    {
        /// <summary>
        /// Blit does nothing in this stub, while Unity copies source into dest, through the
        /// material's shader when one is given.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    public partial struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
    }

    public static partial class Random
    {
        static System.Random s_Rng = new System.Random();
        /// <summary>
        /// NextDouble stays below 1, so value reaches 1, and the float Range reaches its max, only
        /// by float rounding, while Unity includes both ends.
        /// </summary>
        public static float value => (float)s_Rng.NextDouble();
        public static int Range(int min, int max) => max <= min ? min : s_Rng.Next(min, max);
        public static float Range(float min, float max) => min + (float)s_Rng.NextDouble() * (max - min);
        [Obsolete] public static int RandomRange(int min, int max) => Range(min, max);
    }
}

namespace UnityEngine.UI
{
    [Serializable]
    public partial class FontData
    {
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public FontStyle fontStyle { get; set; }
        public bool richText { get; set; } = true;
        public TextAnchor alignment { get; set; }
        public float lineSpacing { get; set; } = 1f;
    }

    public partial class Graphic
    {
        /// <summary>The older mesh callback (vertex list) that some text components still override.</summary>
        protected virtual void OnFillVBO(System.Collections.Generic.List<UIVertex> vbo) { }
    }
}
