/*
 * Maps each new pixel to a fractional old position and blends the four old pixels around it, then
 * resizes the texture and writes the result back. GetPixels needs a readable texture.
 */
using UnityEngine;

/// <summary>
/// Resizes a texture in place, sampling the old pixels bilinearly.
/// </summary>
public class TextureScale
{
    public static void Bilinear(Texture2D tex, int newWidth, int newHeight)
    {
        int oldWidth = tex.width;
        int oldHeight = tex.height;
        Color[] oldColors = tex.GetPixels();
        Color[] newColors = new Color[newWidth * newHeight];
        // Corners map onto corners. For a width of 4 resized to 7 the ratio is 0.5, so new x 3
        // reads old x 1.5, half of column 1 and half of column 2. A target size of 1 samples only
        // column or row 0.
        float ratioX = newWidth > 1 ? (oldWidth - 1) / (float)(newWidth - 1) : 0f;
        float ratioY = newHeight > 1 ? (oldHeight - 1) / (float)(newHeight - 1) : 0f;

        for (int y = 0; y < newHeight; y++)
        {
            float fy = y * ratioY;
            int y0 = (int)fy;
            int y1 = Mathf.Min(y0 + 1, oldHeight - 1);
            float ty = fy - y0;
            for (int x = 0; x < newWidth; x++)
            {
                float fx = x * ratioX;
                int x0 = (int)fx;
                // Clamping keeps the right neighbour inside the image at the last column, and also
                // when the old width is 1.
                int x1 = Mathf.Min(x0 + 1, oldWidth - 1);
                float tx = fx - x0;
                Color bottom = Color.Lerp(oldColors[y0 * oldWidth + x0], oldColors[y0 * oldWidth + x1], tx);
                Color top = Color.Lerp(oldColors[y1 * oldWidth + x0], oldColors[y1 * oldWidth + x1], tx);
                newColors[y * newWidth + x] = Color.Lerp(bottom, top, ty);
            }
        }

        // Resize does not keep the old contents, which is why they were copied out first; Apply
        // uploads the new pixels.
        tex.Resize(newWidth, newHeight);
        tex.SetPixels(newColors);
        tex.Apply();
    }
}
