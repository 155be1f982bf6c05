/*
 * Drives an Animator's "stand" and "dead" bools each frame from the parent character's head
 * movement and death state. Start replays each layer's current state at its normalized time, then
 * caches the head and info found through parent components.
 */
using UnityEngine;

public class PartAnimation : MonoBehaviour
{

	//------------------------------

	Controller controller_;
	Transform head_;
	CharacterInformation info_;
	Vector3 last_head_pos_ = Vector3.zero;

	//------------------------------

	void Start()
	{
		Animator animator = GetComponent<Animator>();
		if (animator != null)
		{
			for (int layerIndex = 0; layerIndex < animator.layerCount; ++layerIndex)
			{
				var currentAnimationState = animator.GetCurrentAnimatorStateInfo(layerIndex);
				animator.Play(currentAnimationState.fullPathHash, layerIndex, currentAnimationState.normalizedTime);
			}
		}

		controller_ = transform.GetComponentInParent<Controller>();
		info_ = transform.GetComponentInParent<CharacterInformation>();
		if (controller_ != null)
		{
			Head head = controller_.transform.GetComponentInChildren<Head>();
			if (head != null)
			{
				head_ = head.transform;
				last_head_pos_ = head_.position;
			}
		}
	}

	void Update()
	{
		var animator = GetComponent<Animator>();
		if (animator != null)
		{
			bool is_stand = false;
			if (head_ != null)
			{
				// Moved means more than 0.01 units away. The stored position only updates on such
				// a move, so slow drift builds up until it crosses that distance.
				is_stand = (head_.position - last_head_pos_).sqrMagnitude > 0.0001f;
				if (is_stand)
				{
					last_head_pos_ = head_.position;
				}
			}

			animator.SetBool("stand", !is_stand);
			// A missing CharacterInformation counts as dead.
			animator.SetBool("dead", info_ == null || info_.isDead);
		}
	}

}
