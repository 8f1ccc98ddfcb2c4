/*
 * A MonoBehaviour whose static fields each construct one instance of a listed type when the
 * class's static initializers run, so each of those types is referenced through a concrete
 * constructor call.
 */
using LuaInterface;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

using calrivio.UnityObjectSystem;

/// <summary>
/// 用于生成AOT代码
/// </summary>
public class AotTypes : MonoBehaviour
{
    /// <summary>
    /// Static field initializers run once, in declaration order, before any of these fields is
    /// first accessed, and each instance then stays referenced by its field.
    /// </summary>
    static UnityObject stubUnityObject = new UnityObject();
    static UnityComponent stubUnityComponent = new UnityComponent();
    static UnityGameObject stubUnityGameObject = new UnityGameObject();
    static UnityTransform stubUnityTransform = new UnityTransform();
    static UnityMeshFilter stubUnityMeshFilter = new UnityMeshFilter();
    static UnityMeshRenderer stubUnityMeshRenderer = new UnityMeshRenderer();
    static UnityLODGroup stubUnityLODGroup = new UnityLODGroup();
    static UnityMeshCollider stubUnityMeshCollider = new UnityMeshCollider();
    static UnityBehaviour stubUnityBehaviour = new UnityBehaviour();
    static UnityMaterial stubUnityMaterial = new UnityMaterial();
    static UnityAudioSource stubUnityAudioSource = new UnityAudioSource();
    static UnityMonoBehaviour stubUnityMonoBehaviour = new UnityMonoBehaviour();
    static ChangeMoveControllerForbidEvent stubChangeMoveControllerForbidEvent = new ChangeMoveControllerForbidEvent();
}
