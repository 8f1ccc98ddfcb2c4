/*
 * Reads an image file through GResources.LoadFile into a runtime Texture2D and shows it on an
 * optional RawImage, an optional Image through a sprite built from that texture, or both. Start
 * calls LoadAndBindTexture, and the flags m_loadCalled and m_bindCalled keep loading and binding
 * to one run each until a setter clears them. A static list shared by all instances records
 * missing paths so that instances ignoring missing files can skip them. OnDestroy destroys the
 * sprite and texture this component created.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using calrivio;

/// <summary>
/// 动态从Assets绑定贴图
/// </summary>
public class SyncBindTexture : MonoBehaviour
{
	[SerializeField]
	Image m_Image;
	
	[SerializeField]
	RawImage m_RawImage;
	
	[SerializeField]
	string m_assetPath;
	
	[SerializeField]
	bool m_nativeSize;
	
	[SerializeField]
	bool m_ingoreNotExist;
	
	/// <summary>
	/// Shared by every instance. It is read and filled only when m_ingoreNotExist is set, and
	/// nothing here removes entries.
	/// </summary>
	protected static List<string> INGORE_PATH_LIST = new List<string>();
	
	#region 自动生成对象
	
	[SerializeField]
	[HideInInspector]
	Sprite m_Sprite;
	
	[SerializeField]
	[HideInInspector]
	Texture2D m_Texture;
	
	#endregion
	
	bool m_loadCalled;
	bool m_bindCalled;
	
	#region Setter/Getter
	
	public Image targetImage
	{
		get
			{
				return m_Image;
			}
		
		set
			{
				m_Image = value;
				// Clearing the bind flag lets an already loaded texture reach the new target at
				// once. Before the first load, binding waits for LoadAndBindTexture.
				m_bindCalled = false;
				if (m_loadCalled)
				{
					BindTexture();
				}
			}
	}
	
	public RawImage targetRawImage
	{
		get
			{
				return m_RawImage;
			}
		
		set
			{
				m_RawImage = value;
				m_bindCalled = false;
				if (m_loadCalled)
				{
					BindTexture();
				}
			}
	}
	
	public string assetPath
	{
		get
			{
				return m_assetPath;
			}

		set
			{						
				m_assetPath = value;
				// This only resets both flags. The new file is read on the next LoadAndBindTexture
				// call, not here.
				m_loadCalled = false;	
				m_bindCalled = false;			
			}
	}
	
	public Sprite sprite
	{
		get
			{
				return m_Sprite;
			}
	}
	
	public Texture texture
	{
		get
			{
				return m_Texture;
			}
	}
	
	public bool nativeSize
	{
		get
			{
				return m_nativeSize;
			}
		
		set
			{
				m_nativeSize = value;
			}
	}
	
	public bool ingoreNotExist
	{
		get
			{
				return m_ingoreNotExist;
			}
		
		set
			{
				m_ingoreNotExist = value;
			}
	}
	
	#endregion
	
	#region UnityEditor不支持, 需要启动调用
	
	void Start()
	{
		LoadAndBindTexture();
	}
	
	#endregion
	
	#region 清理资源, 可复用
	
	void OnDestroy()
	{
		DestoryTexture();
	}
	
	#endregion
	
	#region 加载资源
	
	public void LoadAndBindTexture()
	{
		LoadTexture();
		BindTexture();
	}
	
	void DestoryTexture()
	{
		if (null != m_Sprite)
		{
			UnityEngine.Object.Destroy(m_Sprite);
			m_Sprite = null;
		}
		
		if (null != m_Texture)
		{
			UnityEngine.Object.Destroy(m_Texture);
			m_Texture = null;
		}
	}

	void LoadTexture()
	{
		if (m_loadCalled)
		{
			return;
		}
		// The flag is set before the early returns, so an empty path, a skipped path or a failed
		// read still counts as loaded until assetPath changes.
		m_loadCalled = true;
		
		// Dropping the previous texture and sprite makes BindTexture build a fresh sprite from the
		// new texture.
		DestoryTexture();
		
		if (string.IsNullOrEmpty(m_assetPath))
		{
			return;
		}
		
		try
		{
			if (m_ingoreNotExist && INGORE_PATH_LIST.Contains(m_assetPath))
			{
				return;
			}
			
			byte[] asset_data = GResources.LoadFile(m_assetPath);			
			
			if (null == asset_data)
			{
				if (m_ingoreNotExist && !INGORE_PATH_LIST.Contains(m_assetPath))
				{
					INGORE_PATH_LIST.Add(m_assetPath);
				}
				calrivioLogUtil.GError("not exist : " + m_assetPath);
				return;
			}
			
			// The 2x2 size is a placeholder because LoadImage resizes the texture to the decoded
			// image. Passing true discards the CPU-side copy after the upload.
			m_Texture = new Texture2D(2, 2, TextureFormat.RGBA32, false);
			m_Texture.name = "SyncBindTexture." + Path.GetFileName(m_assetPath);
			
			if (!m_Texture.LoadImage(asset_data, true))
			{
				calrivioLogUtil.GError("SyncBindTexture LoadImage( " + m_assetPath + " ) FAILED!");
				return;
			}
			
			calrivioLogUtil.GLog("SyncBindTexture LoadImage( "+ m_assetPath + " ) SUCCEED!");
		}
		catch (Exception e) 
		{
			calrivioLogUtil.GException(e, "SyncBindTexture LoadTexture( " + m_assetPath + " ) EXCEPTION!");
		}
	}
	
	#endregion

	#region 绑定资源到UI对象
	
	void BindTexture()
	{
		if (null == m_Texture)
		{
			return;
		}
		
		if (m_bindCalled)
		{
			return;
		}
		m_bindCalled = true;
		
		if (null != m_RawImage)
		{
			m_RawImage.texture = m_Texture;
			if (nativeSize)
			{
				m_RawImage.SetNativeSize();
			}
		}
		
		if (null != m_Image)
		{
			if (null == m_Sprite)
			{
				// The sprite covers the whole texture with a centred pivot; for example, a 256x128
				// texture gives Rect(0, 0, 256, 128).
				m_Sprite = Sprite.Create(m_Texture, new Rect(0, 0, m_Texture.width, m_Texture.height), new Vector2(0.5f, 0.5f));
			}
			m_Image.sprite = sprite;
			if (nativeSize)
			{
				m_Image.SetNativeSize();
			}
		}		
	}
	
	#endregion

}
