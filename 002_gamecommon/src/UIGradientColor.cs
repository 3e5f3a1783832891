/*
 * Adds a vertical colour gradient to any UI Graphic as a mesh effect. On every mesh rebuild it
 * finds the vertical extent of the vertices and tints each one by its height. The colour setters
 * mark the mesh dirty so that a change shows up.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Colours the vertices of its graphic from colorTop at the top edge to colorBottom at the bottom
/// edge, multiplied into the colour each vertex already has.
/// </summary>
public class UIGradientColor : BaseMeshEffect
{
    [SerializeField]
    private Color _colorTop = Color.white;
    [SerializeField]
    private Color _colorBottom = Color.white;

    public Color colorTop
    {
        get { return _colorTop; }
        set
        {
            _colorTop = value;
            Refresh();
        }
    }

    public Color colorBottom
    {
        get { return _colorBottom; }
        set
        {
            _colorBottom = value;
            Refresh();
        }
    }

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive() || vh.currentVertCount == 0)
        {
            return;
        }

        UIVertex vertex = new UIVertex();
        // The first pass only finds the extent, because both bounds are needed before any vertex's
        // t can be computed.
        float top = float.MinValue;
        float bottom = float.MaxValue;
        for (int i = 0; i < vh.currentVertCount; i++)
        {
            vh.PopulateUIVertex(ref vertex, i);
            top = Mathf.Max(top, vertex.position.y);
            bottom = Mathf.Min(bottom, vertex.position.y);
        }

        float height = top - bottom;
        for (int i = 0; i < vh.currentVertCount; i++)
        {
            vh.PopulateUIVertex(ref vertex, i);
            // With bottom -10 and top 30, a vertex at y 10 gets t 0.5 and the midpoint colour. If
            // every vertex shares one y, height is 0 and all of them take colorTop.
            float t = height > 0f ? (vertex.position.y - bottom) / height : 1f;
            Color c = Color.Lerp(_colorBottom, _colorTop, t);
            vertex.color = (Color32)((Color)vertex.color * c);
            vh.SetUIVertex(vertex, i);
        }
    }

    private void Refresh()
    {
        if (graphic != null)
        {
            graphic.SetVerticesDirty();
        }
    }
}
