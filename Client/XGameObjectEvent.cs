/*
 * Serializable UnityEvent types with GameObject, string, or string-and-int arguments, usable as
 * serialized fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

[System.Serializable]
public class GameObjectEvent : UnityEvent<GameObject>
{
}

[System.Serializable]
public class StringEvent : UnityEvent<string>
{

}

[System.Serializable]
public class StringIntEvent : UnityEvent<string, int>
{
}
