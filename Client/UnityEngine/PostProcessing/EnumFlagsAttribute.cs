/*
 * Empty PropertyAttribute subclass that tags fields and carries no data or behavior.
 */
namespace UnityEngine.PostProcessing
{
    public class EnumFlagsAttribute : PropertyAttribute
    {
    }
}
