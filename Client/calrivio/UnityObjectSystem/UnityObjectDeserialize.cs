/*
 * Copies values from the system's serialized records onto live Unity objects, with one static
 * function per object kind. Each function takes the target object, its record and a handler. The
 * handler turns stored file IDs or component records into live components. It also receives asset
 * references (meshes, materials, clips, mixer groups, physic materials) as UOSRefAssetData, queued
 * rather than loaded here. Functions chain for shared base parts: Transform and MonoBehaviour go
 * through Deserialize_Component, MeshCollider through Deserialize_Collider, and MeshRenderer
 * through Deserialize_Renderer. Arguments are cast with as and then used without checks, so
 * callers must pass a matching target and record.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using System.IO;

namespace calrivio.UnityObjectSystem
{
    public static class UnityObjectDeserialize
    {
        /// <summary>
        /// Caller-supplied: the lookups map a file ID or component record to a live component, and
        /// callers below check the result for null; AddRefAssetData receives each queued asset
        /// reference.
        /// </summary>
        public interface IUOSDeserializeHandler
        {
            Component GetUnityComponent(UnityFileID fileID);
            Component GetUnityComponent(UnityComponent o);
            void AddRefAssetData(UOSRefAssetData assetData);
        }

        public static void Deserialize_Object(UnityEngine.Object obj, UnityObject o, IUOSDeserializeHandler handler)
        {

        }

        public static void Deserialize_Component(UnityEngine.Object obj, UnityObject o, IUOSDeserializeHandler handler)
        {
            Deserialize_Object(obj, o, handler);
        }

        public static void Deserialize_GameObject(UnityEngine.Object obj, UnityObject o, IUOSDeserializeHandler handler)
        {
            Deserialize_Object(obj, o, handler);

            // Layer, tag and active state are copied straight from the record; Unity throws if the
            // tag is not defined in the project.
            var go = obj as GameObject;
            var umo = o as UnityGameObject;
            go.layer = umo.m_Layer;
            go.tag = umo.m_TagString;
            go.SetActive(umo.m_IsActive);
        }

        public static void Deserialize_Transform(UnityEngine.Object obj, UnityObject o, IUOSDeserializeHandler handler)
        {
            Deserialize_Component(obj, o, handler);

            var transform = obj as Transform;
            var ut = o as UnityTransform;

            // Links are stored on both sides, the father on the child and the child list on the
            // parent; the null-parent checks keep a transform already parented from whichever side
            // ran first from being moved again.
            var father = handler.GetUnityComponent(ut.m_Father) as Transform;
            if (null != father && null == transform.parent)
            {
                // Passing false keeps local values on reparenting, so the stored local position,
                // rotation and scale set next are relative to the new parent.
                transform.SetParent(father, false);
            }

            transform.localPosition = ut.m_LocalPosition;
            transform.localRotation = ut.m_LocalRotation;
            transform.localScale = ut.m_LocalScale;

            // Each child attached here gets sibling index i, following the stored order; for
            // example, the record's third child goes to index 2, while children already parented
            // keep their index.
            for (int i = 0; i < ut.m_Children.Count; ++i)
            {
                var child = handler.GetUnityComponent(ut.m_Children[i]) as Transform;
                if(null != child && null == child.parent)
                {
                    child.SetParent(transform, false);
                    child.SetSiblingIndex(i);
                }
            }
        }

        public static void Deserialize_MonoBehaviour(UnityEngine.Object obj, UnityObject o, IUOSDeserializeHandler handler)
        {
            Deserialize_Component(obj, o, handler);

            var umob = o as UnityMonoBehaviour;
            // The component itself must implement IUOSSerializedInterface; its stored BinaryData
            // is passed to it as a read-only stream, and it reads its own fields.
            var serializedInterface = obj as IUOSSerializedInterface;
            if(null == serializedInterface)
            {
                UnityEngine.Debug.LogError($"Deserialize_MonoBehaviour obj is not a IUOSSerializedInterface");
            }
            else
            {
                using (var stream = new MemoryStream(umob.BinaryData, false))
                {
                    using (var reader = new BinaryReader(stream))
                    {
                        // Exceptions from the component's own reader are logged here and do not
                        // reach the caller.
                        try
                        {
                            serializedInterface.UOS_Deserizlize(reader);
                        }
                        catch(Exception e)
                        {
                            UnityEngine.Debug.LogException(e);
                        }
                    }
                }
            }
        }

        public static void Deserialize_AudioSource(UnityEngine.Object obj, UnityObject o, IUOSDeserializeHandler handler)
        {
            var audio = obj as AudioSource;
            var au = o as UnityAudioSource;
            audio.playOnAwake = au.m_PlayOnAwake;
            audio.volume = au.m_Volume;
            audio.pitch = au.m_Pitch;
            audio.loop = au.Loop;
            audio.mute = au.Mute;
            audio.spatialize = au.Spatialize;
            audio.spatializePostEffects = au.SpatializePostEffects;
            audio.priority = au.Priority;
            audio.dopplerLevel = au.DopplerLevel;
            // The rolloff mode is stored as a number and cast to the enum.
            audio.rolloffMode = (AudioRolloffMode)au.rolloffMode;
            audio.minDistance = au.MinDistance;
            audio.maxDistance = au.MaxDistance;
            audio.panStereo = au.panStereo;
            audio.spatialBlend = au.spatialBlend;
            audio.bypassEffects = au.BypassEffects;
            audio.bypassListenerEffects = au.BypassListenerEffects;
            audio.bypassReverbZones = au.BypassReverbZones;
            // The mixer group and the clip are referenced by asset path; a null or empty path
            // sends no request and leaves that field as it was.
            if (!string.IsNullOrEmpty(au.OutputAudioMixerGroup))
            {
                handler.AddRefAssetData(
                    new UOSRefAssetData
                    {
                        target = audio,
                        assetType = UnityClassID.AudioMixerGroup,
                        assetPath = au.OutputAudioMixerGroup
                    });
            }
            if (!string.IsNullOrEmpty(au.m_audioClip))
            {
                handler.AddRefAssetData(
                    new UOSRefAssetData
                    {
                        target = audio,
                        assetType = UnityClassID.AudioClip,
                        assetPath = au.m_audioClip
                    });
            }
        }

        public static void Deserialize_Collider(UnityEngine.Object obj, UnityObject o, IUOSDeserializeHandler handler)
        {
            var collider = obj as Collider;
            var co = o as UnityCollider;
            // This base collider part also runs first for Deserialize_MeshCollider.
            collider.enabled = co.m_Enabled;
            collider.isTrigger = co.m_IsTrigger;
            if (!string.IsNullOrEmpty(co.m_Material))
            {
                handler.AddRefAssetData(
                    new UOSRefAssetData
                    {
                        target = collider,
                        assetType = UnityClassID.PhysicMaterial,
                        assetPath = co.m_Material
                    });
            }
        }

        public static void Deserialize_MeshCollider(UnityEngine.Object obj, UnityObject o, IUOSDeserializeHandler handler)
        {
            Deserialize_Collider(obj, o, handler);

            var mc = obj as MeshCollider;
            var mco = o as UnityMeshCollider;
            mc.convex = mco.m_Convex;
            // Cooking options are stored as an integer flag set and cast to the enum.
            mc.cookingOptions = (MeshColliderCookingOptions)mco.m_CookingOptions;
            mc.skinWidth = mco.m_SkinWidth;
            // Mesh references carry both the asset path and the mesh name, and the handler
            // receives both.
            if (!string.IsNullOrEmpty(mco.m_Mesh_path))
            {
                handler.AddRefAssetData(
                    new UOSRefAssetData
                    {
                        target = mc,
                        assetType = UnityClassID.Mesh,
                        assetPath = mco.m_Mesh_path,
                        assetName = mco.m_Mesh_name
                    });
            }
        }

        public static void Deserialize_Material(UnityEngine.Object obj, UnityObject o, IUOSDeserializeHandler handler)
        {
            var mat = obj as Material;
            var umat = o as UnityMaterial;
            // Keywords are assigned only when the list is non-empty; an empty list leaves the
            // material's current keywords.
            if (umat.m_ShaderKeywords.Count > 0)
            {
                mat.shaderKeywords = umat.m_ShaderKeywords.ToArray();
            }
            mat.globalIlluminationFlags = (MaterialGlobalIlluminationFlags)(umat.m_LightmapFlags);
            mat.enableInstancing = umat.m_EnableInstancingVariants;
            mat.doubleSidedGI = umat.m_DoubleSidedGI;
            mat.renderQueue = umat.m_CustomRenderQueue;
            // Texture properties apply only offset and scale here, by property name.
            for (int i = 0; i < umat.m_SavedProperties_TexEnvs.Count; ++i)
            {
                var pair = umat.m_SavedProperties_TexEnvs[i];
                mat.SetTextureOffset(pair.Key, pair.Value.m_Offset);
                mat.SetTextureScale(pair.Key, pair.Value.m_Scale);
            }
            for (int i = 0; i < umat.m_SavedProperties_Floats.Count; ++i)
            {
                var pair = umat.m_SavedProperties_Floats[i];
                mat.SetFloat(pair.Key, pair.Value);
            }
            for (int i = 0; i < umat.m_SavedProperties_Vectors.Count; ++i)
            {
                var pair = umat.m_SavedProperties_Vectors[i];
                mat.SetVector(pair.Key, pair.Value);
            }
            for (int i = 0; i < umat.m_SavedProperties_Colors.Count; ++i)
            {
                var pair = umat.m_SavedProperties_Colors[i];
                mat.SetColor(pair.Key, pair.Value);
            }
        }

        public static void Deserialize_MeshFilter(UnityEngine.Object obj, UnityObject o, IUOSDeserializeHandler handler)
        {
            var mf = obj as MeshFilter;
            var umf = o as UnityMeshFilter;
            if (!string.IsNullOrEmpty(umf.m_Mesh_path))
            {
                handler.AddRefAssetData(
                    new UOSRefAssetData
                    {
                        target = mf,
                        assetType = UnityClassID.Mesh,
                        assetPath = umf.m_Mesh_path,
                        assetName = umf.m_Mesh_name
                    });
            }
        }

        public static void Deserialize_Renderer(UnityEngine.Object obj, UnityObject o, IUOSDeserializeHandler handler)
        {
            var ren = obj as Renderer;
            var uren = o as UnityRenderer;
            
            ren.enabled = uren.m_Enabled;
            ren.shadowCastingMode = (ShadowCastingMode)uren.m_CastShadows;
            ren.receiveShadows = uren.m_ReceiveShadows;
            ren.staticShadowCaster = uren.m_StaticShadowCaster;
            ren.allowOcclusionWhenDynamic = uren.m_DynamicOccludee;
            ren.motionVectorGenerationMode = (MotionVectorGenerationMode)uren.m_MotionVectors;
            ren.lightProbeUsage = (LightProbeUsage)uren.m_LightProbeUsage;
            ren.reflectionProbeUsage = (ReflectionProbeUsage)uren.m_ReflectionProbeUsage;
            // The probe anchor becomes null when the stored ID does not resolve to a Transform.
            ren.probeAnchor = handler.GetUnityComponent(uren.m_ProbeAnchor) as Transform;
            ren.sortingLayerID = uren.m_SortingLayerID;
            ren.sortingOrder = uren.m_SortingOrder;
            // The renderer first gets an array of null slots sized to the stored list, and each
            // non-empty path queues a load with intData holding its slot. For example, paths a,
            // empty, b give three slots with requests for slots 0 and 2, and slot 1 gets none. An
            // empty list leaves the current materials.
            if (uren.m_Materials.Count > 0)
            {
                ren.sharedMaterials = new UnityEngine.Material[uren.m_Materials.Count];
                for (int i = 0; i < uren.m_Materials.Count; ++i)
                {
                    string matPath = uren.m_Materials[i];
                    if (!string.IsNullOrEmpty(matPath))
                    {
                        handler.AddRefAssetData(
                            new UOSRefAssetData
                            {
                                target = ren,
                                assetType = UnityClassID.Material,
                                assetPath = matPath,
                                intData = i
                            });
                    }
                }
            }
        }

        public static void Deserialize_MeshRenderer(UnityEngine.Object obj, UnityObject o, IUOSDeserializeHandler handler)
        {
            Deserialize_Renderer(obj, o, handler);
        }

        public static void Deserialize_LODGroup(UnityEngine.Object obj, UnityObject o, IUOSDeserializeHandler handler)
        {
            var lodGroup = obj as LODGroup;
            var ulod = o as UnityLODGroup;
            // With no stored LODs, SetLODs is skipped and the group keeps its current levels.
            if (ulod.m_LODs.Count > 0)
            {
                LOD[] lods = new LOD[ulod.m_LODs.Count];
                for(int i = 0; i < ulod.m_LODs.Count; ++i)
                {
                    var ulodlod = ulod.m_LODs[i];
                    LOD lod = new LOD();
                    lod.screenRelativeTransitionHeight = ulodlod.screenRelativeHeight;
                    lod.fadeTransitionWidth = ulodlod.fadeTransitionWidth;
                    var renderers = new List<Renderer>();
                    // Renderers that do not resolve are dropped, so a level's array can be shorter
                    // than its stored list.
                    for (int j = 0; j < ulodlod.renderers.Count; ++j)
                    {
                        var r = handler.GetUnityComponent(ulodlod.renderers[j]) as Renderer;
                        if(null != r)
                        {
                            renderers.Add(r);
                        }
                    }
                    lod.renderers = renderers.ToArray();
                    lods[i] = lod;
                }
                lodGroup.SetLODs(lods);
            }
            // A negative index turns off any forced level, so normal screen-size selection
            // applies.
            lodGroup.ForceLOD(-1);
            lodGroup.enabled = ulod.m_Enabled;
            lodGroup.localReferencePoint = ulod.m_LocalReferencePoint;
            lodGroup.size = ulod.m_Size;
            lodGroup.fadeMode = (LODFadeMode)ulod.m_FadeMode;
            lodGroup.animateCrossFading = ulod.m_AnimateCrossFading;
        }
    }
}
