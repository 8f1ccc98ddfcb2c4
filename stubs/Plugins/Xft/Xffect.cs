// Stand-in for Xffect (Xft): the effect and weapon-trail components, keeping their enabled state; nothing is rendered.
using UnityEngine;

namespace Xft
{
    public class XffectComponent : MonoBehaviour
    {
        public void Active() { enabled = true; }
        public void DeActive() { enabled = false; }
    }

    public class XWeaponTrail : MonoBehaviour
    {
        public void Activate() { enabled = true; }
        public void Deactivate() { enabled = false; }
    }
}
