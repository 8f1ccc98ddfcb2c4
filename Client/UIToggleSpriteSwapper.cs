using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("UI/Custom/Toggle/UIToggleSpriteSwapper")]
/// <summary>
/// Attach on MonoBehaviours to swap image on refered components on toggles
/// </summary>
public class UIToggleSpriteSwapper : MonoBehaviour
{
    /// <summary>
    /// Refered Image component
    /// </summary>
    public Image ToggleIcon;
    /// <summary>
    /// Sprite for On
    /// </summary>
    public Sprite OnSprite;
    /// <summary>
    /// Sprite for Off
    /// </summary>
    public Sprite OffSprite;
    /// <summary>
    /// If true, will be size of the images sprite
    /// </summary>
    public bool IsPixelPerfect;

	/// <summary>
	/// Function for on switched event
	/// </summary>
	/// <remarks>
	/// Attach this method to Toggle component OnValueChanged event
	/// </remarks>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void OnSwitch(bool on)
	{
        ToggleIcon.sprite = on ? OnSprite : OffSprite;
		// When enabled, the Image is resized to the new sprite's native size.
		if (IsPixelPerfect)
            ToggleIcon.SetNativeSize();
	}
}
