/*
 * Fits a RectTransform to the screen's safe area by turning a pixel rectangle into normalized
 * anchors. GetSafeArea starts from the full screen. When the installed version passes the check
 * and HasCutout returns "0", it reads a side and a pixel size from the status-bar string, insets
 * that many pixels from both the left and right edges, and sets the shared _haveSafeArea flag.
 */
using UnityEngine;

public class SetCanvasBounds
{
	public static bool _haveSafeArea = false;
	public static void ApplySafeArea(RectTransform trans)
    {
        var safeArea = GetSafeArea();

        var anchorMin = safeArea.position;
        var anchorMax = safeArea.position + safeArea.size;
        // Dividing by screen size turns pixels into 0–1 anchors: on a 2400-wide screen with a
        // 100-pixel inset, anchorMin.x is 100/2400 ≈ 0.042 and anchorMax.x is 2300/2400 ≈ 0.958.
        anchorMin.x /= Screen.width;
        anchorMin.y /= Screen.height;
        anchorMax.x /= Screen.width;
        anchorMax.y /= Screen.height;
        trans.anchorMin = anchorMin;
        trans.anchorMax = anchorMax;
    }


    static Rect GetSafeArea()
    {
        float x = 0;
        float y = 0;
        float left_width = Screen.width;
        float right_width = Screen.height;
        if (Util.CompareVer(PluginsDefine._instalVer, "0.1.18.0") >= 0)
        {
            string hasCut = SDK.HasCutout();
            if (hasCut.Equals("0"))
            {
                string height = SDK.GetStatusBarHeight();
                string[] heitArr = height.Split('_');
                // A string without an underscore keeps the full-screen rect; a first part other
                // than left or right also keeps it but still sets _haveSafeArea.
                if (heitArr.Length >= 2)
                {
                    string sex = heitArr[0];
                    int hei = int.Parse(heitArr[1]);

                    if (sex.Equals("left"))     //左侧刘海
                    {
                        x = hei;
                        y = 0;
                        left_width = Screen.width - hei * 2;
                        right_width = Screen.height;
                    }
                    else if (sex.Equals("right"))       //右侧刘海
                    {
                        x = hei;
                        y = 0;
                        left_width = Screen.width - hei * 2;
                        right_width = Screen.height;
                    }
                    _haveSafeArea = true;
                    Debug.Log(string.Format("安全区信息是:x={0} y={1} w={2} h={3}", x, y, left_width, right_width));
                    LogUtil.Log("GetStatusBarHeight = "+height);   //获取补偿高度
                }
            }
        }
        return new Rect(x, y, left_width, right_width);
    }
}
