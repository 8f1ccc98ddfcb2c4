/*
 * Marks each non-null GameObject in List to survive scene loads when Start runs.
 */
using UnityEngine;
using LuaInterface;

[LuaInterface.NoToLua]
public class DoNotDestroyList : MonoBehaviour
{
    public GameObject[] List;

    void Start()
    {
        if (List == null)
            return;

        for (int i = 0; i < List.Length; i++)
        {
            if (List[i])
                GameObject.DontDestroyOnLoad(List[i]);
        }
    }
}
