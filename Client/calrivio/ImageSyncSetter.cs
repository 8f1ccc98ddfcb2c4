/*
 * Every public setter feeds Load, which records the requested path for the target in s_Pending and
 * starts a load through GResources.LoadAsync; only SetImageSpriteSync passes true for the final
 * isSync flag. When the load completes, the callback applies the result only if that path is still
 * the latest request for the target. It then assigns the sprite or texture, records the asset
 * handle and finally calls back.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace calrivio
{
    /// <summary>
    /// Loads a sprite or texture by asset path into a UI or sprite component, records the reference on
    /// refRoot's AssetRefComponent (the target's own object when refRoot is null) and then calls back with
    /// the target's GameObject. Only the latest request per component is applied.
    /// </summary>
    public static class ImageSyncSetter
    {
        /// <summary>
        /// Maps each target to the path of its most recent request, so a later call overwrites the
        /// entry. An entry is removed only when a load whose path matches it completes.
        /// </summary>
        static Dictionary<Component, string> s_Pending = new Dictionary<Component, string>();

        public static void SetImageSprite(Image img, string assetPath, UnityAction<GameObject> callback, GameObject refRoot)
        {
            Load(img, typeof(Sprite), assetPath, AssetRefComponent.PropertyName_UI_Image_sprite, callback, refRoot, false);
        }

        public static void SetImageSpriteSync(Image img, string assetPath, UnityAction<GameObject> callback, GameObject refRoot)
        {
            Load(img, typeof(Sprite), assetPath, AssetRefComponent.PropertyName_UI_Image_sprite, callback, refRoot, true);
        }

        public static void SetRawImageTexture(RawImage img, string assetPath, UnityAction<GameObject> callback, GameObject refRoot)
        {
            Load(img, typeof(Texture), assetPath, AssetRefComponent.PropertyName_UI_RawImage_texture, callback, refRoot, false);
        }

        public static void SetSpriteRender(SpriteRenderer render, string assetPath, UnityAction<GameObject> callback, GameObject refRoot)
        {
            Load(render, typeof(Sprite), assetPath, AssetRefComponent.PropertyName_SpriteRenderer_sprite, callback, refRoot, false);
        }

        static void Load(Component target, System.Type assetType, string assetPath, string propertyName, UnityAction<GameObject> callback, GameObject refRoot, bool isSync)
        {
            // A null target or an empty path returns without touching s_Pending, so an earlier
            // pending request for that target still applies.
            if (null == target || string.IsNullOrEmpty(assetPath))
            {
                return;
            }
            s_Pending[target] = assetPath;
            GResources.LoadAsync(assetPath, assetType, delegate (string path, IAssetHandle asset, object ud)
            {
                string latest;
                // Example: "a" and then "b" are requested for one Image. When "a" completes,
                // latest is "b" and nothing happens. When "b" completes, the paths match and "b"
                // is applied.
                if (!s_Pending.TryGetValue(target, out latest) || latest != assetPath)
                {
                    return;
                }
                // The entry is removed before the null checks, so a destroyed target or a missing
                // asset still clears it.
                s_Pending.Remove(target);
                // The target may have been destroyed while the load was pending.
                if (null == target || null == asset)
                {
                    return;
                }
                // If the asset has nothing of the requested type, an error is logged and neither
                // the reference nor the callback happens.
                Object obj = asset.GetUnityAssetByType(assetType);
                if (null == obj)
                {
                    calrivioLogUtil.GError("ImageSyncSetter can't load {0} as {1}", assetPath, assetType.Name);
                    return;
                }
                if (target is Image)
                {
                    ((Image)target).sprite = obj as Sprite;
                }
                else if (target is RawImage)
                {
                    ((RawImage)target).texture = obj as Texture;
                }
                else if (target is SpriteRenderer)
                {
                    ((SpriteRenderer)target).sprite = obj as Sprite;
                }
                // Recording happens only after a successful assignment, so a superseded or failed
                // load registers nothing.
                AssetRefComponent.GetOrAttach(null != refRoot ? refRoot : target.gameObject).AssignSubAsset(target, assetType, asset, propertyName);
                if (null != callback)
                {
                    // Runs last, after the asset is assigned and recorded, and receives the
                    // target's own GameObject even when refRoot was given.
                    callback(target.gameObject);
                }
            }, null, 0, isSync);
        }
    }
}
