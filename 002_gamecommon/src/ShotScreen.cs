/*
 * Saves a screen region as a JPEG. It starts a coroutine on Main.Instance that waits for the frame
 * to finish, reads the rectangle into an RGB texture, encodes it and writes the file.
 */
using UnityEngine;
using System.Collections;

public class ShotScreen
{
    //截屏
    public static void CaptureScreenShot(Rect rect,string savePath ="",string saveName="")
    {
        string spath = savePath + "/" + saveName+".jpg";
        Main.Instance.StartCoroutine(ScreenShot(rect, spath));
    }

    static IEnumerator ScreenShot(Rect rect,string path)
    {
        yield return new WaitForEndOfFrame();
        
        Texture2D tex2D = new Texture2D((int)rect.width,(int)rect.height,TextureFormat.RGB24,false);
        tex2D.ReadPixels(rect,0,0);
        tex2D.Apply();

        byte[] bytes = tex2D.EncodeToJPG();
        System.IO.File.WriteAllBytes(path,bytes);
    }
}
