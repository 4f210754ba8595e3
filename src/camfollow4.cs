/*
 * Each frame, eases this object toward a point behind and above the target, placed in the target's
 * own axes so it follows the target's turns, then faces the target either by a damped turn or
 * instantly.
 */
using UnityEngine;

[System.Serializable]
public class camfollow4 : MonoBehaviour {
	public Transform target;
	public float distance;
	public float height;
	public float damping;
	public bool smoothRotation;
	public float rotationDamping;

	public camfollow4 () {
		distance = 3.0f;
		height = 3.0f;
		damping = 5.0f;
		smoothRotation = true;
		rotationDamping = 10.0f;
	}

	public virtual void Start () {
	}

	public virtual void Update () {
		Vector3 goal = target.TransformPoint(0f, height, -distance);
		// The factor deltaTime times damping closes that share of the gap each frame, so at 0.02 s
		// and damping 5 it closes a tenth; Lerp clamps factors above 1, snapping to the goal.
		transform.position = Vector3.Lerp(transform.position, goal, Time.deltaTime * damping);
		if (smoothRotation) {
			Quaternion lookRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * rotationDamping);
		} else {
			transform.LookAt(target, target.up);
		}
	}
} // class camfollow4
