/*
 * An empty static class in this namespace; it declares no members.
 */
namespace calrivio
{
    public static class UIAndTextHelpTools
    {
    }
}
