/*
 * Asset holding a serialized list of animation records and two name suffix constants.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio {
	public class ActorMotionCurveCollecter : ScriptableObject {

		[SerializeField]
		public List<AnimationRecord> m_animationRecords;

		private const string MotionAnimSuffix = "_wy";
		private const string AnimCurveSuffix = "RootT.";
	}
}
