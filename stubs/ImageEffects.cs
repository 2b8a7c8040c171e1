// Stand-in for Unity's legacy Standard Assets image effects (ImageEffectBase, ImageEffects): not the real library; only the members the game's scripts call.
using UnityEngine;

// Base of the image effects: holds the shader and makes the material from it when first asked.
public class ImageEffectBase : MonoBehaviour
{
	public Shader shader;
	Material m_Material;

	protected Material material
	{
		get
		{
			if (m_Material == null) m_Material = new Material(shader);
			return m_Material;
		}
	}

	protected virtual void OnDisable()
	{
		m_Material = null;
	}
}

public static class ImageEffects
{
	// Sets the distortion values on the material and renders source into destination through it.
	public static void RenderDistortion(Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
	{
		material.SetFloat("_Angle", angle * Mathf.Deg2Rad);
		material.SetVector("_CenterRadius", new Vector4(center.x, center.y, radius.x, radius.y));
		Graphics.Blit(source, destination, material);
	}
}
