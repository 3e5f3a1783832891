using UnityEngine;

/// <summary>
/// Grayscale effect.
/// </summary>
[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Color Adjustments/Grayscale")]
public class GrayscaleEffect : ImageEffectBase
{
	/// <summary>
	/// The texture ramp.
	/// </summary>
	public Texture textureRamp;

	/// <summary>
	/// The ramp offset.
	/// </summary>
	public float rampOffset;

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake()
	{
		// Awake runs before the base Start, so the shader is set before it is checked.
		shader = ResourceManager.GetShader("Custom/Grayscale Effect");
	}

	/// <summary>
	/// Raises the render image event.
	/// </summary>
	/// <param name="source">Source.</param>
	/// <param name="destination">Destination.</param>
	void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
		// Ramp values are set every frame, so inspector changes show at once.
		material.SetTexture("_RampTex", textureRamp);
		material.SetFloat("_RampOffset", rampOffset);
		Graphics.Blit(source, destination, material);
	}
}
