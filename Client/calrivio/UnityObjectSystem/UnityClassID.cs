/*
 * Enumerates Unity object kinds by explicit integer IDs, from Object (0) through
 * AssetBundleManifest (290), plus a Prefab entry at 1001. Each number identifies its member on its
 * own rather than counting up, so gaps are normal and listing order does not follow numeric order.
 */
using System;
using UnityEngine;
using calrivio.protocol;

namespace calrivio.UnityObjectSystem
{
    public enum UnityClassID
    {
        /// <summary>
        /// Object is 0, so a default or uninitialized UnityClassID value reads as Object.
        /// </summary>
        Object = 0,
        GameObject = 1,
        Component = 2,
        /// <summary>
        /// Values are explicit and sparse. A member added without a number takes the previous value
        /// plus one, so one added after Transform (4) would get 5.
        /// </summary>
        Transform = 4,
        Behaviour = 8,
        Material = 21,
        MeshRenderer = 23,
        Renderer = 25,
        Texture = 27,
        Texture2D = 28,
        SceneSettings = 29,
        GraphicsSettings = 30,
        MeshFilter = 33,
        OcclusionPortal = 41,
        Mesh = 43,
        Skybox = 45,
        QualitySettings = 47,
        Shader = 48,
        TextAsset = 49,
        Rigidbody = 54,
        Collider = 56,
        Joint = 57,
        MeshCollider = 64,
        BoxCollider = 65,
        ComputeShader = 72,
        AnimationClip = 74,
        ConstantForce = 75,
        AudioListener = 81,
        AudioSource = 82,
        AudioClip = 83,
        RenderTexture = 84,
        Cubemap = 89,
        Avatar = 90,
        Animator = 95,
        TrailRenderer = 96,
        TextMesh = 102,
        RenderSettings = 104,
        Light = 108,
        Animation = 111,
        MonoBehaviour = 114,
        MonoScript = 115,
        Texture3D = 117,
        Projector = 119,
        Flare = 121,
        Halo = 122,
        LensFlare = 123,
        NavMeshAreas = 126,
        PhysicMaterial = 134,
        SphereCollider = 135,
        CapsuleCollider = 136,
        SkinnedMeshRenderer = 137,
        FixedJoint = 138,
        RaycastCollider = 140,
        CharacterController = 143,
        /// <summary>
        /// 肌肉运动相关部分
        /// </summary>

        CharacterJoint = 144,
        SpringJoint = 145,
        WheelCollider = 146,
        MovieTexture = 152,
        ConfigurableJoint = 153,
        TerrainCollider = 154,
        ParticleSystem = 198,
        /// <summary>
        /// ParticleSystemRenderer is 199, followed by the ShaderVariantCollection entry at 200.
        /// </summary>
        ParticleSystemRenderer = 199,

        /// <summary>
        /// Unity 自己定义的ShaderId
        /// </summary>
        ShaderVariantCollection = 200,

        /// <summary>
        /// LOD 相关
        /// </summary>
        LODGroup = 205,

        SpriteRenderer = 212,
        Sprite = 213,
        ReflectionProbe = 215,   //Unity5以上支持，旧版本用Cubemap代替
        ReflectionProbes = 216,
        Terrain = 218,

        LightProbeGroup = 220,
        /// <summary>
        /// LightProbes is 258 though it is listed before AudioMixer (240). The numbers, not the
        /// listing order, identify each member.
        /// </summary>
        LightProbes = 258,
        /// <summary>
        /// Unity 5 以后新加 Mixer 相关
        /// </summary>
        AudioMixer = 240,
        /// <summary>
        /// AudioMixerGroup (273) and AssetBundleManifest (290) are the largest IDs below the Prefab
        /// entry at 1001.
        /// </summary>
        AudioMixerGroup = 273,
        AssetBundleManifest = 290,

        /// <summary>
        /// Custom lau unity3d packages
        /// </summary>
        Prefab = 1001,
    }

}
