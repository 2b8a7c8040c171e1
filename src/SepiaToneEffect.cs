/*
 * Renders the camera image into the destination through the inherited material's shader every
 * frame.
 */
using UnityEngine;
[AddComponentMenu("Image Effects/Sepia Tone")]
[ExecuteInEditMode]
public class SepiaToneEffect : ImageEffectBase
{
    // Postprocess the image.
    void OnRenderImage (RenderTexture source, RenderTexture destination) {
        Graphics.Blit (source, destination, material);
    }
}
