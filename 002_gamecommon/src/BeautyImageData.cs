/*
 * Holds one image's bytes, web URL and check state, and owns a Texture2D built from the bytes;
 * SetData and Clear destroy any earlier texture before replacing or dropping it.
 */
using UnityEngine;

/// <summary>
/// 本地图片数据
/// </summary>
public class BeautyImageData
{
    public string webUrl;
    public int checkState;
    public byte[] imageData;
    public Texture2D _texture;

    /// <summary>
    /// True while no web URL is set.
    /// </summary>
    public bool needUpdate
    {
        get
        {
            return string.IsNullOrEmpty(webUrl);
        }
    }

    public void SetData(byte[] bytes)
    {
        imageData = bytes;
        DestoryTex();
        if (bytes == null) return;
        _texture = new Texture2D(2, 2, TextureFormat.RGBA32, false);
        _texture.name = webUrl;
        _texture.LoadImage(imageData);
    }

    private void DestoryTex()
    {
        if (null != _texture)
        {
            GameObject.Destroy(_texture);
            _texture = null;
        }
    }

    public void Clear() {
        DestoryTex();
        imageData = null;
    }

}
