/*
 * Camera image effect that gives the material, angle, center and radius to
 * ImageEffects.RenderDistortion each time a frame renders.
 */
using UnityEngine;

[AddComponentMenu("Image Effects/Displacement/Twirl"), ExecuteInEditMode]
public class TwirlEffect : ImageEffectBase
{
	public Vector2 radius = new Vector2(0.3f, 0.3f);
	public float angle = 50f;
	public Vector2 center = new Vector2(0.5f, 0.5f);

	private void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		ImageEffects.RenderDistortion(this.material, source, destination, this.angle, this.center, this.radius);
	}
}
