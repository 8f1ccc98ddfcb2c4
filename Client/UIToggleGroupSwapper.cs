using UnityEngine;

[AddComponentMenu("UI/Custom/Toggle/UIToggleGroupSwapper")]
/// <summary>
/// Attach on MonoBehaviours to swap group on toggles
/// </summary>
public class UIToggleGroupSwapper : MonoBehaviour
{
    /// <summary>
    /// Refered GameObject On
    /// </summary>
    public GameObject OnGroup;
    /// <summary>
    /// Refered GameObject Off
    /// </summary>
    public GameObject OffGroup;

	/// <summary>
	/// Function for on switched event
	/// </summary>
	/// <remarks>
	/// Attach this method to Toggle component OnValueChanged event
	/// </remarks>
	/// <param name="on">If set to <c>true</c> on.</param>
	public void OnSwitch(bool on)
	{
        // Both groups must be assigned; exactly one of them stays active.
        OnGroup.SetActive(on);
        OffGroup.SetActive(!on);       
	}
}
