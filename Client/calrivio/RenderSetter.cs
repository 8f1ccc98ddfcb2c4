/*
 * Extension methods that pass a MaterialPropertyBlock unchanged to Renderer.GetPropertyBlock and
 * Renderer.SetPropertyBlock.
 */
using UnityEngine;

namespace calrivio
{
    public static class RenderSetter
    {
        public static void CalrivioGetPropertyBlock(this Renderer render, MaterialPropertyBlock block)
        {
            render.GetPropertyBlock(block);
        }

        public static void CalrivioSetPropertyBlock(this Renderer render, MaterialPropertyBlock block)
        {
            render.SetPropertyBlock(block);
        }
    }
}
