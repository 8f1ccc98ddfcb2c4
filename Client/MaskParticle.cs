using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI遮罩下的粒子裁剪
/// Particles are not clipped by a UI Mask; their shader clips against "_ClipRect" instead. The
/// rect is this mask's world rect (xMin, yMin, xMax, yMax). With ma set, the renderers share that
/// material; otherwise each renderer's own material gets the rect.
/// </summary>
public class MaskParticle : Mask
{
    public Material ma;

    public void ChangeParticleClipRect(Transform particleRoot)
    {
        RectTransform rect = transform as RectTransform;
        if (null == rect || null == particleRoot)
        {
            return;
        }
        Vector3[] corners = new Vector3[4];
        rect.GetWorldCorners(corners);
        Vector4 clipRect = new Vector4(corners[0].x, corners[0].y, corners[2].x, corners[2].y);
        if (null != ma)
        {
            ma.SetVector("_ClipRect", clipRect);
        }
        Renderer[] renderers = particleRoot.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; ++i)
        {
            if (null != ma)
            {
                renderers[i].sharedMaterial = ma;
            }
            else if (null != renderers[i].material)
            {
                renderers[i].material.SetVector("_ClipRect", clipRect);
            }
        }
    }
}
