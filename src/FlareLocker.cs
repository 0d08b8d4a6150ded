/*
 * Keeps this object at relativePos from the main camera each frame.
 */
using UnityEngine;

public class FlareLocker : LockRelativePosition {

	protected override void Update() {
		if (!target)
			target = transform;
		if(!followTarget)
			followTarget = Camera.main.transform;
		base.Update ();
	}
}
