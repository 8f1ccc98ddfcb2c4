using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("UI/Custom/Toggle/UIToggleArrayColorSwapper")]
/// <summary>
/// Attach on MonoBehaviours to swap color on refered components on toggles
/// </summary>
public class UIToggleArrayColorSwapper : MonoBehaviour
{
    /// <summary>
    /// Refered Graphic components
    /// </summary>
    public Graphic[] Graphics;
    /// <summary>
    /// Color for On
    /// </summary>
    public Color OnColor;
    /// <summary>
    /// Color for Off
    /// </summary>
    public Color OffColor;

	/// <summary>
	/// Function for on switched event
	/// </summary>
	/// <remarks>
	/// Attach this method to Toggle component OnValueChanged event
	/// </remarks>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void OnSwitch(bool on)
	{
		// Every entry must be assigned; a null entry throws.
		for (int i = 0; i < Graphics.Length; i++)
		{
			Graphics[i].color = on ? OnColor : OffColor;
		}
	}
}
