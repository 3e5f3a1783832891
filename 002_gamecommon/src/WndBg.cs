/*
 * Backdrop window that, while shown, hides the name and main UI layers and fills a raw image with
 * a blurred snapshot of the scene taken by the main camera. On show it moves itself to first
 * sibling, renders the snapshot and rebuilds sorting order, and each loaded scene re-renders it
 * while visible. Rendering enables the camera, draws once into a render texture with the blur
 * material on a CameraEffect, then disables the camera, leaving a still image behind the UI.
 * Hiding destroys the texture, restores the layers and re-enables the camera unless a relogin is
 * in progress.
 */
using UnityEngine;

using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// 背景窗口
/// </summary>
public class WndBg : WndBase
{
    private List<GameObject> _needHideLayerList = new List<GameObject>();
    private RawImage _riDymamicBg;
    private Material _mat;

    public override void Init()
    {
        base.Init();
        // Registered in Init so that scene loads refresh the snapshot; RefreshDymamicBg itself
        // returns early while hidden.
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
    }

    private void OnSceneLoaded(object obj)
    {
        RefreshDymamicBg();
        
    }
    
    protected override void InitUI()
    {
        base.InitUI();

        var imgBlackBg = GetGameObject("imgBlackBg");
        imgBlackBg.SetActive(false);

        var imgDynamicBg = GetGameObject("imgDynamicBg");
        imgDynamicBg.SetActive(true);

        // These layers are hidden in OnShow and shown again in OnHide.
        _needHideLayerList.Add(UIManager.Instance.GetUILayer(UIConfig.UILayer.name).gameObject);
        _needHideLayerList.Add(UIManager.Instance.GetUILayer(UIConfig.UILayer.mainui).gameObject);
		_riDymamicBg = this.GetComponent<RawImage>("imgDynamicBg");

	    var shader = ResourceManager.GetShader("UI/Blur/UIBlur");
	    _mat = new Material(shader);

	    // Blur settings: a black tint at 0.4 alpha, size 0.5 and vibrancy 0.
	    _mat.SetColor("_TintColor", new Color(0f, 0f, 0f, 0.4f));
	    _mat.SetFloat("_Size", 0.5f);
	    _mat.SetFloat("_Vibrancy", 0.0f);
    }  

    protected override void OnShow()
    {
        base.OnShow();
        for (int i = 0; i < _needHideLayerList.Count; i++)
        {
            _needHideLayerList[i].gameObject.SetActive(false);
        }
        
        CachedTramsform.SetAsFirstSibling();
        RefreshDymamicBg();
        RebuildSortingOrderRenderer(CachedGo, true);
    }

    protected override void OnHide()
    {
        base.OnHide();

	    // Destroying the texture makes the Unity null check in RefreshDymamicBg true again, so the
	    // next show allocates a fresh one.
	    if (null != _riDymamicBg.texture)
	    {
	        GameObject.DestroyImmediate(_riDymamicBg.texture);
	    }

	    
        for (int i = 0; i < _needHideLayerList.Count; i++)
        {
            _needHideLayerList[i].gameObject.SetActive(true);
        }
        var camera = Main.Instance.MainCamera;
        // The camera stays disabled while a relogin is in progress.
        if (null != camera && IsOnReloginIng == false)
        {
            camera.enabled = true;
        }
			
        EventManager.Send(EventEnum.onWndBgHide);
    }

    public void RefreshDymamicBg()
    {
        if (IsVisible == false)
        {
            return;
        }

	    RenderTexture rt;
	    if (null == _riDymamicBg.texture)
	    {
	        // The render target is 30% of the screen size with a 24-bit depth buffer; a 1920x1080
	        // screen gives 576x324.
	        var rate = 0.3f;
            int width = (int)(Screen.width * rate);
	        int height = (int)(Screen.height*rate);
			
	        rt = RenderTexture.GetTemporary(width, height, 24, RenderTextureFormat.ARGB32);
	        _riDymamicBg.texture = rt;
	    }
	    else
	    {
	        rt = _riDymamicBg.texture as RenderTexture;
	    }
			

		var camera = Main.Instance.MainCamera;
        camera.enabled = true;

	    var camGO = camera.gameObject;
	    var cameraEffect = camGO.GetComponent<CameraEffect>();
	    // The CameraEffect is added and configured only on first use; later calls reuse it and
	    // keep its existing material and sample count.
	    if (null == cameraEffect)
	    {
            cameraEffect = camGO.AddComponent<CameraEffect>();
            cameraEffect._sampCount = 1;
            cameraEffect._mat = _mat;
        }

        cameraEffect.enabled = true;
		// A single manual render fills the texture; then the effect and camera are disabled, so
		// the background does not update until the next refresh.
		camera.targetTexture = rt;
		camera.Render();
		camera.targetTexture = null;
        cameraEffect.enabled = false;
		camera.enabled = false;
			
        EventManager.Send(EventEnum.onWndBgShow);
    } 
}
