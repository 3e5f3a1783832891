/*
 * A loading window that spins its imgWait child every frame while visible and, when shown, moves
 * itself to the last sibling so it draws above the other windows.
 */
using UnityEngine;

public class WndUILoading : WndBase
{
    private RectTransform _rtImgWait;
    private float _angleZ;
    private float _angleSpeed = 360;

    public override void Init()
    {
        base.Init();
        PreloadAssets();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _rtImgWait = GetChildTransform("imgWait");
    }

    public override void Update()
    {
        base.Update();
        if (!IsVisible || null == CachedGo)
        {
            return;
        }
        // Decreasing z turns the image clockwise, at _angleSpeed degrees per second scaled by
        // frame time.
        _angleZ -= UnityEngine.Time.deltaTime * _angleSpeed;
        _rtImgWait.localEulerAngles = new Vector3(0, 0, _angleZ);
    }

    protected override void OnShow()
    {
        base.OnShow();
        CachedTramsform.SetAsLastSibling();
    }
}
