using UnityEngine;

/// <summary>
/// Positions and scales are laid out for a 4:3 screen; these stretch them to the screen's aspect
/// ratio.
/// </summary>
public class UIResolutionSet {

	const float designAspect = 4f / 3f;

	public static float newPosX(float x)
	{
		return x * ((float)Screen.width / Screen.height) / designAspect;
	}

	public static float newScaleValue(float scale)
	{
		return newPosX(scale);
	}
}
