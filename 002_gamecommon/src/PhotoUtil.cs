/*
 * Wraps native SDK calls for taking, compressing and picking photos, and edits image bytes with
 * Unity textures. Before each SDK request, its PhotoContext is stored in a static field so the
 * code handling the asynchronous result can tell what the photo was for. OnSelectPhoto is the
 * result side for picking: it reads the context back from the returned string and broadcasts the
 * paths through EventManager. FixThumbImg, ScaleTexture and FixImage decode bytes into a texture,
 * crop, scale or pad it, re-encode it as JPG and destroy the temporary textures.
 */
using UnityEngine;
using System;

public class PhotoUtil
{
	/// <summary>
	/// Last context given to TakePhoto, CompressImgByScale and SelectPhoto respectively; the next
	/// request of the same kind overwrites it, so one pending request per kind is tracked.
	/// </summary>
	public static PhotoContext takeContext;
    public static PhotoContext compressContext;
	public static PhotoContext selectContext;

	// 打开拍照
	public static void TakePhoto (string savePath, PhotoContext useType)
    {
		takeContext = useType;
		SDK.TakePhotoOnly (savePath);
	}
    // 压缩图片
    public static void CompressImgByScale (string sourcePath, string savePath, PhotoContext type,int width, int height, int quality = 100)
    {
        // A missing source file makes the call do nothing: the SDK is not called and
        // compressContext keeps its old value.
        if (System.IO.File.Exists(sourcePath))
        {
            compressContext = type;
            SDK.CompressImgByScale (sourcePath, savePath, width, height, quality);
        }
	}
    // 打开相册
    public static void SelectPhoto(PhotoContext context, int count = 1)
    {
        selectContext = context;
        // The context goes to the SDK as an int, and OnSelectPhoto reads it back as the prefix of
        // the result string.
        SDK.SelectImage((int)selectContext, count);
    }

    public static byte[] FixThumbImg (byte[] bytes, int width, int height, Color color = default(Color))
    {
        // The 2x2 size is a placeholder that LoadImage replaces with the decoded size; undecodable
        // bytes make LoadImage return false and the method return null.
        Texture2D tex = new Texture2D (2, 2, TextureFormat.RGB24, false);
        if (!tex.LoadImage (bytes)) {
            UnityEngine.Object.Destroy (tex);
            return null;
        }

        int offsetX, offsetY, newSize;
        // Crops the centered square of the shorter side, e.g. a 300x200 image gives offsetX 50,
        // offsetY 0 and newSize 200.
        if (tex.width > tex.height) {
            offsetX = (tex.width - tex.height) / 2;
            offsetY = 0;
            newSize = tex.height;
        } else {
            offsetX = 0;
            offsetY = (tex.height - tex.width) / 2;
            newSize = tex.width;
        }

        Color[] cs = tex.GetPixels (offsetX, offsetY, newSize, newSize);
        Texture2D newTex = new Texture2D (newSize, newSize, TextureFormat.RGB24, false);
        newTex.SetPixels (cs);
        newTex.Apply ();
        UnityEngine.Object.Destroy (tex);

        // The square is encoded to JPG and decoded again inside ScaleTexture, which resizes it to
        // width x height.
        byte[] data = ScaleTexture (newTex.EncodeToJPG (), width, height);
        UnityEngine.Object.Destroy (newTex);
        return data;
    }

    public static byte[] ScaleTexture (byte[] bytes, int width, int height)
    {
        Texture2D tex = new Texture2D (2, 2, TextureFormat.RGB24, false);

        // Resizes in place through TextureScale.Bilinear; undecodable bytes give null.
        if (tex.LoadImage (bytes)) {
            TextureScale.Bilinear (tex, width, height);
            byte[] data = tex.EncodeToJPG ();
            UnityEngine.Object.Destroy (tex);
            return data;
        }

        UnityEngine.Object.Destroy (tex);
        return null;
    }

    //修正图片大小
    public static byte[] FixImage (byte[] bytes, int defaultWidth, int defaultHeight, Color color)
    {
        // Pads the image onto a canvas filled with color and shaped to the
        // defaultWidth:defaultHeight ratio. Example: a 100x100 image with default 200x100 gives
        // canvas 200x100, and canRatio 2 equals ratio 2, so the first branch keeps 200x100 and the
        // image is placed at (50,0).
        Texture2D tex = new Texture2D (2, 2, TextureFormat.RGB24, false);
        if (!tex.LoadImage (bytes))
            return null;

        //画布比图大
        int canW = Mathf.Max (tex.width, defaultWidth);
        int canH = Mathf.Max (tex.height, defaultHeight);
        float canRatio = canW / (float)canH;
        float ratio = defaultWidth / (float)defaultHeight;

        int stepX = 0;
        int stepY = 0;
        int canHW = 0;
        int canHH = 0;

        // A canvas wider than the target ratio has its width cut instead: a 400x300 image with
        // default 200x200 gives canRatio 1.33 > 1, so canHH 300, canHW 300 and stepX 50.
        if (canRatio <= ratio) { //画布偏瘦
            stepX = 0;
            canHW = canW;
            canHH = Mathf.FloorToInt (canHW / (float)ratio); //画布调整大小
            stepY = (canH - canHH) / 2;
        } else {
            stepY = 0;
            canHH = canH;
            canHW = Mathf.FloorToInt (canHH * (float)ratio);
            stepX = (canW - canHW) / 2;
        }

        Color[] cs = new Color[canHW * canHH];
        for (int k = 0; k < cs.Length; k++) {
            cs [k] = color;
        }

        //设置画布的颜色
        Texture2D newTex = new Texture2D (canHW, canHH, TextureFormat.RGB24, false);
        newTex.SetPixels (cs);

        // Where the canvas is smaller than the image, only the region starting at stepX, stepY is
        // copied; otherwise the whole image is centered on the fill. In the 400x300 case, 300x300
        // pixels from x 50 are copied to (0,0).
        int destW = Mathf.Min (canHW, tex.width);
        int destH = Mathf.Min (canHH, tex.height);
        Color[] cs1 = tex.GetPixels (stepX, stepY, destW, destH);
        newTex.SetPixels ((canHW - destW) / 2, (canHH - destH) / 2, destW, destH, cs1);
        newTex.Apply ();
        byte[] data = newTex.EncodeToJPG ();
        UnityEngine.Object.Destroy (tex);
        UnityEngine.Object.Destroy (newTex);
        return data;
    }

    /// <summary>
    /// 相册选择图片回调
    /// </summary>
    public static void OnSelectPhoto (string imgs)
    {
        Debug.Log ("selectImg return : " + imgs);
        if (string.IsNullOrEmpty (imgs))
        {
            return;
        }

        char spiltChar = '&';
        // 获取用途
        int spiltIndex=imgs.IndexOf(spiltChar);
        // Returns when there is no '&' (-1) or the context prefix is empty (0).
        if (spiltIndex <= 0)
            return;

        // Expected format is context&path1&path2..., so 3&a.jpg&b.jpg gives context 3 and paths
        // a.jpg and b.jpg.
        int context = StringUtil.Str2Int(imgs.Substring(0, spiltIndex));
        PhotoContext useType = (PhotoContext)context;
        selectContext=useType;

        // 解析图片
        string[] selectImgs = imgs.Substring(spiltIndex + 1).Split (spiltChar);
        EventManager.Send(EventEnum.OnImgSelectReturn, new object[] { selectContext, selectImgs });
    }
}
