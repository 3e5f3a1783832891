/*
 * Provides a test window whose two images log "1" and "2" as warnings when clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndTest : WndBase
{
    Image _img;
    Image _img1;

    protected override void InitUI()
    {
        base.InitUI();
        // One listener variable is reused for both images, and each image gets its own handler.
        UIEventListener l = null;
        _img = GetComponent<Image>("Image");
        l = UIEventListener.Get(_img.gameObject);
        l._onClick = (eventData) =>
        {
            UnityEngine.Debug.LogWarning("1");
        };

        _img1 = GetComponent<Image>("Image 1");
        l = UIEventListener.Get(_img1.gameObject);
        l._onClick = (eventData) =>
        {
            UnityEngine.Debug.LogWarning("2");
        };
    }
}
