using UnityEngine;

[RequireComponent (typeof(Camera))]
[AddComponentMenu ("")]
public class ImageEffectBase : MonoBehaviour
{
    public Shader shader;
    private Material m_Material;

	// Called when start
	protected virtual void Start ()
	{
		// Disable the image processing if the effect isn't supported or using prerender image effects
		if (!SystemInfo.supportsImageEffects)
		{
			enabled = false;
			return;
		}
		
		// Disable if the shader can't run on the users graphics card
		if (!shader || !shader.isSupported)
		{	
			enabled = false;
		}
	}

	protected Material material {
        get {
            // Created on first use. HideAndDontSave keeps it out of the hierarchy and out of scene
            // saving, so OnDisable destroys it by hand.
            if (m_Material == null)
            {
				m_Material = new Material(shader);	
				m_Material.hideFlags = HideFlags.HideAndDontSave;		
			}	
			return m_Material;
		}
	}
	
	protected virtual void OnDisable() {
		if(m_Material) {
			// A destroyed material compares equal to null, so re-enabling the effect recreates it
			// through the property.
			DestroyImmediate(m_Material);
		}
	}
}
