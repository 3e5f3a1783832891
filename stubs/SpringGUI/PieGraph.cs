// Stand-in for the SpringGUI library's PieGraph: a ring chart graphic built from PieData slices.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SpringGUI
{
    /// <summary>
    /// Ring chart: each injected entry becomes a slice whose angle is its share of the circle,
    /// drawn between PieRadius - HollowWidth and PieRadius, with BoomDegree degrees left open
    /// between neighbouring slices and Smooth segments for a full turn.
    /// </summary>
    public class PieGraph : MaskableGraphic
    {
        public float PieRadius = 100f;
        public float HollowWidth = 100f;
        public float BoomDegree = 0f;
        public int Smooth = 100;
        public float BrokenLineWidth = 0f;
        public bool IsShowPercnet = false;

        private Pies _pies = new Pies();

        public Pies PieData
        {
            get { return _pies; }
        }

        public void ClearData()
        {
            _pies = new Pies();
            SetVerticesDirty();
        }

        /// <summary>
        /// Adds one slice per entry; percents are out of 100.
        /// </summary>
        public void Inject(IList<int> nums, IList<float> percents, IList<Color> colors)
        {
            for (int i = 0; i < nums.Count && i < percents.Count; i++)
            {
                if (i < colors.Count)
                {
                    _pies.PieDatas.Add(new PieData(nums[i], percents[i], colors[i]));
                }
                else
                {
                    _pies.PieDatas.Add(new PieData(nums[i], percents[i]));
                }
            }
            SetVerticesDirty();
        }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            int count = _pies.PieDatas.Count;
            if (count == 0)
            {
                return;
            }

            float outer = PieRadius;
            float inner = Mathf.Max(0f, PieRadius - HollowWidth);
            float gap = count > 1 ? BoomDegree : 0f;
            int segmentsPerTurn = Mathf.Max(3, Smooth);
            float start = 90f;

            for (int i = 0; i < count; i++)
            {
                PieData data = _pies.PieDatas[i];
                float sweep = data.Percent * 360f;
                float drawn = Mathf.Max(0f, sweep - gap);
                int segments = Mathf.Max(1, Mathf.CeilToInt(segmentsPerTurn * drawn / 360f));
                float from = start - gap / 2f;
                for (int s = 0; s < segments; s++)
                {
                    float a0 = (from - drawn * s / segments) * Mathf.Deg2Rad;
                    float a1 = (from - drawn * (s + 1) / segments) * Mathf.Deg2Rad;
                    AddQuad(vh, a0, a1, inner, outer, data.Color);
                }
                start -= sweep;
            }
        }

        private static void AddQuad(VertexHelper vh, float a0, float a1, float inner, float outer, Color color)
        {
            int index = vh.currentVertCount;
            Vector2 d0 = new Vector2(Mathf.Cos(a0), Mathf.Sin(a0));
            Vector2 d1 = new Vector2(Mathf.Cos(a1), Mathf.Sin(a1));
            vh.AddVert(d0 * inner, color, Vector2.zero);
            vh.AddVert(d0 * outer, color, Vector2.zero);
            vh.AddVert(d1 * outer, color, Vector2.zero);
            vh.AddVert(d1 * inner, color, Vector2.zero);
            vh.AddTriangle(index, index + 1, index + 2);
            vh.AddTriangle(index + 2, index + 3, index);
        }
    }
}
