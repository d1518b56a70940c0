/*
 * Watches an Animator state and, once its normalized time reaches 1 after the state is entered,
 * reports a "finish" event to the GameAnimatorBridge on the same object. The report carries the
 * name of the layer's first current clip.
 */
using UnityEngine;
using com.galreno.adv;

/// <summary>
/// Animatorの終了検地
/// &#64;attention 本当は iOSStateMachineBehaviour を継承したいんだけど、SceneのAInimatorだと継承を認識してくれなかった。
/// </summary>
public class AnimationStateCheck : StateMachineBehaviour {
	/// <summary>
	/// Set on every state entry and cleared after reporting, so a looping state that stays past 1
	/// reports once until it is entered again.
	/// </summary>
	bool checking;

	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex){
		checking = true;
	}

	public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex){
		if (checking == false) {
			return;
		}
		if (stateInfo.normalizedTime < 1) {
			return;
		}
		if ( animator == null ) {
			return;
		}
		AnimatorClipInfo[] clipInfos = animator.GetCurrentAnimatorClipInfo (layerIndex);
		if (clipInfos == null || clipInfos.Length == 0) {
			return;
		}
		AnimatorClipInfo clipInfo = clipInfos [0];

		animator.GetComponent<GameAnimatorBridge> ().onCallbackアニメーションRaw ("finish" , clipInfo.clip.name );
		checking = false;
	}
}
