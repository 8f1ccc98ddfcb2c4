// Stand-in for Post Processing Stack v1 (UnityEngine.PostProcessing): the camera behaviour and its profile asset; nothing is rendered.
namespace UnityEngine.PostProcessing
{
    public class PostProcessingProfile : ScriptableObject
    {
    }

    public class PostProcessingBehaviour : MonoBehaviour
    {
        public PostProcessingProfile profile;
    }
}
