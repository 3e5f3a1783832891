/*
 * Runs the material over the camera image _sampCount times, feeding each pass's output into the
 * next. The result is then copied to the destination. With zero or fewer passes, the source is
 * copied unchanged.
 */
using UnityEngine;


// ------------------------------------------------------////////////////////////////////////////
// 用于对相机进行后期效果处理的基类
[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class CameraEffect : MonoBehaviour {
	// 用于处理效果的材质
	public Material _mat = null;
	
	public int _sampCount = 1;
	
	// 执行相机渲染
	void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
		RenderTexture cur = source;
		
	    for( int i = 0; i < _sampCount; i ++ )
	    {
	      RenderTexture tmp = RenderTexture.GetTemporary(source.width, source.height, 0, source.format);
	      Graphics.Blit(cur, tmp, _mat);
	      // The source is never released because the engine owns it.
	      if( cur != source ) RenderTexture.ReleaseTemporary(cur);
	      cur = tmp;
	    }
		
		Graphics.Blit(cur, destination);
		if( cur != source ) RenderTexture.ReleaseTemporary(cur);
    }
}
