/*
 * Asset that stores a list of animation replacements with source and override animator paths.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio {
	public class ActorAnimOverrideCollecter : ScriptableObject {
		[SerializeField]
		public List<AnimationReplaceInfo> animReplaceList;

		[SerializeField]
		public string srcAnimatorPath = string.Empty;

		[SerializeField]
		public string overrideAnimatorPath = string.Empty;
	}
}
