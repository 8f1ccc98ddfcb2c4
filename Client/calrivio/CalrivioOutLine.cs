/*
 * Unity's UI Shadow effect under its own type, adding no members.
 */
using UnityEngine.UI;

namespace calrivio
{
    public class CalrivioOutLine : Shadow
    {
    }
}
