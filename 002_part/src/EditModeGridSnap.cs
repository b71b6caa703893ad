/*
 * In the editor only, rounds this object's local position on each axis to the nearest multiple of
 * snapValue every Update, so objects settle onto a grid.
 */
using UnityEngine;

[ExecuteInEditMode]
public class EditModeGridSnap : MonoBehaviour {

	public float snapValue = 0.5f;
	private bool snapX = true, snapY = true, snapZ = true;

	void Update (){
		if (!Application.isPlaying) {
			// A snapValue of 0.5 gives snapDist 2, so x = 1.3 becomes Round(2.6) / 2 = 1.5.
			float snapDist = 1.0f / snapValue;

			float localPositionX = snapX ? Mathf.Round (transform.localPosition.x * snapDist) / snapDist : transform.localPosition.x;
			float localPositionY = snapY ? Mathf.Round (transform.localPosition.y * snapDist) / snapDist : transform.localPosition.y;
			float localPositionZ = snapZ ? Mathf.Round (transform.localPosition.z * snapDist) / snapDist : transform.localPosition.z;
			transform.localPosition = new Vector3 (localPositionX, localPositionY, localPositionZ);
		}
	}

}
