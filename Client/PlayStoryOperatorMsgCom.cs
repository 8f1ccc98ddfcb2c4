/*
 * Marker component with no members; ExecuteInEditMode lets it run inside the editor.
 */
using UnityEngine;
using GAMESTORY;

[ExecuteInEditMode]
public class PlayStoryOperatorMsgCom : MonoBehaviour 
{
}
