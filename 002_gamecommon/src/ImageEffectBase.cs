using UnityEngine;

/// <summary>
/// Image effect base.
/// </summary>
[AddComponentMenu("")]
[RequireComponent(typeof(Camera))]
public class ImageEffectBase : MonoBehaviour
{

	/// <summary>
	/// The shader.
	/// </summary>
	public Shader shader;

	/// <summary>
	/// The m_ material.
	/// </summary>
    Material m_Material;

	/// <summary>
	/// Start this instance.
	/// </summary>
    protected virtual void Start() 
    {
        if (!SystemInfo.supportsImageEffects)
        {
            enabled = false;
            return;
        }

        // A missing or unsupported shader disables the component, so Unity stops calling its
        // render callbacks.
        if (!shader || !shader.isSupported)
			enabled = false;        
    }

	/// <summary>
	/// Gets the material.
	/// </summary>
	/// <value>The material.</value>
    protected Material material
    {
        get
        {
            if (m_Material == null)
            {
                m_Material = new Material(shader);
                // Built on first use and kept out of the scene and saves. OnDisable destroys it,
                // so the next use rebuilds it.
                m_Material.hideFlags = HideFlags.HideAndDontSave;
            }
            return m_Material;
        }
    }

	/// <summary>
	/// Raises the disable event.
	/// </summary>
	protected virtual void OnDisable() 
    {
        // DestroyImmediate also works in edit mode.
        if (m_Material)
            DestroyImmediate(m_Material);
    }
}
