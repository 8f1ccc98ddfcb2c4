using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("UI/Custom/Toggle/UIToggleColorSwapper")]
/// <summary>
/// Attach on MonoBehaviours to swap color on refered components on toggles
/// </summary>
public class UIToggleColorSwapper : MonoBehaviour
{
    /// <summary>
    /// Refered Graphic components
    /// </summary>
    public Graphic Graphic;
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
        // Graphic must be assigned before the toggle fires.
        Graphic.color = on ? OnColor : OffColor;
	}
}
