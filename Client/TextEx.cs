/*
 * Text subclass whose setter sends every non-empty string through calrivio.Localization.Convert
 * before storing it; Awake passes the serialized text back through that setter.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextEx : Text
{
	protected override void Awake()
	{
		base.Awake();
		text = m_Text;
	}

	public override string text
	{
		get	
		{
			return m_Text;
		}
		set
		{
			if(!string.IsNullOrEmpty(value))
			{
				value = calrivio.Localization.Convert(value);
			}

			if (string.IsNullOrEmpty(value))
			{
				if (string.IsNullOrEmpty(m_Text))
					return;
				m_Text = string.Empty;
				SetVerticesDirty();
			}
			else if (m_Text != value)
			{
				m_Text = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}
	}
}
