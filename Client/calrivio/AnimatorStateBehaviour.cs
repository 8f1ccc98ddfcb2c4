/*
 * Relays Animator state and state machine callbacks to the anim event trigger of the
 * EntityViewComponent above the Animator. It passes itself along, so the receiver can read
 * modelName and classid. With SharedBetweenAnimators, one instance serves every Animator using the
 * controller. Each callback therefore looks up the view from the animator argument instead of
 * caching it.
 */
using UnityEngine;

namespace calrivio{
	[SharedBetweenAnimators]
	public class AnimatorStateBehaviour : StateMachineBehaviour, IAnimatorStateBehaviour
	{
		/// <summary>
		/// Set per state in the Animator; read through the IAnimatorStateBehaviour properties
		/// below.
		/// </summary>
		public string ModelName;
		public AnimatorStateMachineClass Class;

		public string modelName {
			get { return ModelName; }
		}
		public AnimatorStateMachineClass classid {
			get { return Class; }
		}

		public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash){
			base.OnStateMachineEnter (animator, stateMachinePathHash);

			EntityViewComponent ev = animator.GetComponentInParent<EntityViewComponent>();

			// The trigger is cast to EntityComponent so it can be tested as a bool like ev; a
			// missing view or trigger skips the call.
			if (ev && (EntityComponent)(ev.CachedAnimEventTrigger)) {
				ev.CachedAnimEventTrigger.DoStateMachineEnter (animator, stateMachinePathHash, this);
			}
		}

		public override void OnStateMachineExit(Animator animator, int stateMachinePathHash){
			base.OnStateMachineExit (animator, stateMachinePathHash);

			EntityViewComponent ev = animator.GetComponentInParent<EntityViewComponent>();
			if (ev && (EntityComponent)(ev.CachedAnimEventTrigger)) {
				ev.CachedAnimEventTrigger.DoStateMachineExit (animator, stateMachinePathHash, this);
			}
		}

		public override void OnStateEnter(Animator animator,AnimatorStateInfo stateInfo,int layerIndex)
		{
			base.OnStateEnter (animator, stateInfo, layerIndex);

			EntityViewComponent ev = animator.GetComponentInParent<EntityViewComponent>();

			if (ev && (EntityComponent)(ev.CachedAnimEventTrigger)) {
				ev.CachedAnimEventTrigger.DoStateEnter (animator, stateInfo, layerIndex, this);
			}
		}

		public override void OnStateExit(Animator animator,AnimatorStateInfo stateInfo,int layerIndex)
		{
			base.OnStateExit (animator, stateInfo, layerIndex);

			EntityViewComponent ev = animator.GetComponentInParent<EntityViewComponent>();
			if (ev && (EntityComponent)(ev.CachedAnimEventTrigger)) {
				ev.CachedAnimEventTrigger.DoStateExit (animator, stateInfo, layerIndex, this);
			}
		}

		public override void OnStateUpdate(Animator animator,AnimatorStateInfo stateInfo, int layerIndex)
		{
			base.OnStateUpdate (animator, stateInfo, layerIndex);

			EntityViewComponent ev = animator.GetComponentInParent<EntityViewComponent>();
			if (ev && (EntityComponent)(ev.CachedAnimEventTrigger)) {
				ev.CachedAnimEventTrigger.DoStateUpdate (animator, stateInfo, layerIndex, this);
			}
		}
	}
}
