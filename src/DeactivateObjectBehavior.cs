/*
 * Deactivates the animated GameObject as soon as this animator state is entered.
 */
using UnityEngine;

public class DeactivateObjectBehavior : StateMachineBehaviour {

	public override void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		animator.gameObject.SetActive(false);
	}
}
