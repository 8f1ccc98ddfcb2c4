/*
 * Holds fields for 3D noise and curl textures, plus a helper that builds a mipmapped, repeating 3D
 * texture from raw bytes stored as a Resources TextAsset.
 */
using UnityEngine;

public class SceneCloud : MonoBehaviour
{
	Texture3D m_perlin3D;
    Texture3D m_detail3D;
    Texture2D m_curlTexture;

	void Start()
	{	
	}

    // Update is called once per frame
    void Update()
    {
    }
	
    Texture3D Load3DTexture(string name, int size, TextureFormat format)
    {
        int texSize = size * size * size;
        TextAsset ta = Resources.Load<TextAsset>(name);


        Color32[] cols = new Color32[texSize];
        byte[] rawdata = ta.bytes;
        int index = 0;
        for (int i = 0; i < texSize; ++i)
        {
            cols[i].r = rawdata[index++];
            cols[i].g = rawdata[index++];
            cols[i].b = rawdata[index++];
            // Any format other than RGBA32 is read as packed RGB with alpha set to 255; an RGBA32
            // cube of size 32 needs 32·32·32·4 = 131072 bytes.
            cols[i].a = format == TextureFormat.RGBA32 ? rawdata[index++] : (byte)255;
        }

        Texture3D texture = new Texture3D(size, size, size, format, true);
        // HideAndDontSave keeps the texture out of the hierarchy and scene saves, and it is not
        // unloaded with the scene.
        texture.hideFlags = HideFlags.HideAndDontSave;
        texture.wrapMode = TextureWrapMode.Repeat;
        texture.filterMode = FilterMode.Bilinear;

        texture.SetPixels32(cols, 0);
        texture.Apply();
        return texture;
    }

	void createMaterial()
	{
	}
}
