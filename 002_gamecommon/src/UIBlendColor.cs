using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Blends color into every vertex of its graphic: Override replaces the vertex colour (keeping
/// its alpha), Multiply tints it.
/// </summary>
public class UIBlendColor : BaseMeshEffect
{
    public enum BLEND_MODE
    {
        Multiply,
        Override
    }

    public BLEND_MODE blendMode = BLEND_MODE.Multiply;
    public Color color = Color.white;

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
        {
            return;
        }

        UIVertex vertex = new UIVertex();
        for (int i = 0; i < vh.currentVertCount; i++)
        {
            vh.PopulateUIVertex(ref vertex, i);
            Color c = vertex.color;
            if (blendMode == BLEND_MODE.Override)
            {
                c = new Color(color.r, color.g, color.b, c.a * color.a);
            }
            else
            {
                c = c * color;
            }
            vertex.color = c;
            vh.SetUIVertex(vertex, i);
        }
    }

    /// <summary>
    /// Re-applies color after it was changed.
    /// </summary>
    public void Refresh()
    {
        if (graphic != null)
        {
            graphic.SetVerticesDirty();
        }
    }
}
