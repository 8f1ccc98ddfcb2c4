/*
 * Holds one global IUIWindow reference, null until something assigns it.
 */
namespace calrivio
{
    public class WindowHelper
    {
        public static IUIWindow Instance = null;
    }
}
