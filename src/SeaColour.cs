/*
 * Tints an image by the hook's distance from the world origin. The 500 units are split evenly
 * among the configured colours, and each frame the tint blends between neighbouring colours.
 */
using Core.Utils;
using UnityEngine;
using UnityEngine.UI;

public class SeaColour : BaseBehaviour
{
	const float MAX_DEPTH = 500;

	#region - * SERIALISED VARIABLES * -

	[SerializeField] Color[] m_colours;
	[SerializeField] HookDive m_hook;
	[SerializeField] Image m_image;

	#endregion

	#region - * PRIVATE VARIABLES * -
	float m_depthPerColour;
	#endregion

	#region - * BUILT-IN METHODS * -

	protected override void Awake()
	{
		base.Awake();
		m_depthPerColour = MAX_DEPTH / m_colours.Length;
	}

	protected override void Update()
	{
		base.Update();
		var depthNew = m_hook.transform.position.magnitude / m_depthPerColour;
		// For example, with 5 colours each band is 100 units, so a distance of 250 gives 2.5 and
		// blends colours 2 and 3 halfway. Beyond 500, both indices clamp to the last colour.
		int depthInt = (int)depthNew < m_colours.Length ? (int)depthNew : m_colours.Length - 1;
		int depthIntNext = depthInt + 1 < m_colours.Length ? depthInt + 1 : m_colours.Length - 1;

		Color colourA = m_colours[depthInt];
		Color colourB = m_colours[depthIntNext];
		float lerpVal = depthNew - depthInt;
		m_image.color = Color.Lerp(colourA, colourB, lerpVal);
		
	}

	#endregion
}
