/*
 * Each frame moves target to followTarget's position plus relativePos, both defaulting to this
 * object's own transform.
 */
using UnityEngine;

public class LockRelativePosition : MonoBehaviour {
	public Transform target;
	public Transform followTarget;
	public Vector3 relativePos = new Vector3(16f,11f,52f);

	protected virtual void Start() {
	}

	protected virtual void Update() {
		if (!target)
			target = transform;

		if(!followTarget)
			followTarget = transform;

		target.position = followTarget.position + relativePos;
	}
}
