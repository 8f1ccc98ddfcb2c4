/*
 * Records which MonoBehaviours are enabled, keyed by type name, in two parallel serialized arrays,
 * and later copies those flags back onto behaviours whose type names match. ApplyStates does
 * nothing until StoreStates has filled both arrays.
 */
using System;
using System.Linq;
using UnityEngine;

namespace CloudEditor
{
    [Serializable]
    public class BehaviorStateStore
    {
        [SerializeField]
        private string[] _names;
        [SerializeField]
        private bool[] _enabledStates;

        public void StoreStates(MonoBehaviour[] behaviors)
        {
            _names = behaviors.Select(x => x.GetType().Name).ToArray();
            _enabledStates = behaviors.Select(x => x.enabled).ToArray();
        }

        public void ApplyStates(MonoBehaviour[] behaviors)
        {
            if (_names == null || _enabledStates == null)
            {
                return;
            }
            int notFound = _names.GetLowerBound(0) - 1;
            foreach (MonoBehaviour behavior in behaviors)
            {
                // If two stored behaviours share a type name, every match takes the flag of the
                // first one stored.
                int index = Array.IndexOf(_names, behavior.GetType().Name);
                if (index > notFound)
                {
                    behavior.enabled = _enabledStates[index];
                }
            }
        }
    }
}
