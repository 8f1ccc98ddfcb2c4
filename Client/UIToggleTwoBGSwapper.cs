using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通过名字切换图标
/// </summary>
[AddComponentMenu("UI/Custom/Toggle/UIToggleTwoBGSwapper")]
public class UIToggleTwoBGSwapper : MonoBehaviour
{
	/// <summary>
	/// Refered Image component
	/// </summary>
	public Image ToggleIcon;
	/// <summary>
	/// Sprite for 单数
	/// </summary>
	public Sprite SingularSprite;
	/// <summary>
	/// Sprite for 双数
	/// </summary>
	public Sprite PairageSprite;
	/// <summary>
	/// If true, will be size of the images sprite
	/// </summary>
	public bool IsPixelPerfect;

	public string Separator = "-";
	public bool IsWorkByEnable = true;
	/// <summary>
	/// IsWorkByEnable picks when the check runs: once at Start, or on every enable.
	/// </summary>
	void Start()
	{
		if (!IsWorkByEnable)
			StartCoroutine(WaitForFrameEnded());
	}

	void OnEnable()
	{
		if (IsWorkByEnable)
			StartCoroutine(WaitForFrameEnded());
	}

	IEnumerator WaitForFrameEnded()
	{
		// Waits for the end of the frame so any name set in the same frame is already applied.
		yield return new WaitForEndOfFrame();
		string nName = gameObject.name;
		bool isPairage = IsPairage(nName);
		OnSwitch(isPairage);
	}

	/// <summary>
	/// Function for on switched event
	/// </summary>
	void OnSwitch(bool on)
	{
		ToggleIcon.sprite = on ? PairageSprite : SingularSprite;
		if (IsPixelPerfect)
			ToggleIcon.SetNativeSize();
	}

	/// <summary>
	/// 判读是否是双数
	/// </summary>
	bool IsPairage(string tName)
	{
		// Separator is a regex pattern, so characters such as "." need escaping. "Item-4" chooses
		// PairageSprite, "Item-3" SingularSprite.
		string[] cRes = Regex.Split(tName, Separator, RegexOptions.IgnoreCase);
		// Names with no separator or no number after it count as odd.
		if (cRes.Length < 2)
		{
			return false;
		}

		int nIndex = 1;
		if (int.TryParse(cRes[1], out nIndex))
		{
			return nIndex % 2 == 0;
		}
		return false;
	}
}
