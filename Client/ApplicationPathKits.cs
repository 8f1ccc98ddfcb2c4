using UnityEngine;
using System.IO;
using System.Runtime.CompilerServices;

public class ApplicationPathKits : MonoBehaviour
{
    public static string FilePrefaix = "file://";
    public static string GetPersistent3WReadPath()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return FilePrefaix + Application.persistentDataPath + "/";
        }
        else
        {
            return Application.persistentDataPath + "/";
        }
    }
    public static string GetStreamingAssets3WPath()
    {
        // Android's streamingAssetsPath already carries its own scheme inside the package, so no
        // prefix is added there.
        if (Application.platform == RuntimePlatform.Android)
        {
            return Application.streamingAssetsPath + "/";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return FilePrefaix + Application.streamingAssetsPath + "/";
        }
        else
        {
            return (Application.streamingAssetsPath + "/");
        }
    }
    public static string ConvertToFilePath(string wwwPath)
    {
        if (wwwPath.Contains(FilePrefaix + Application.persistentDataPath + "\\"))
            return Application.persistentDataPath + "/" + System.IO.Path.GetFileName(wwwPath);
        else if (wwwPath.Contains(FilePrefaix.Substring(0, 7)))
            if (!wwwPath.Contains(FilePrefaix))
                return wwwPath.Replace(FilePrefaix.Substring(0, 7), string.Empty);
            else
                return wwwPath.Replace(FilePrefaix, string.Empty);
        else 
            return wwwPath;
    }
}
