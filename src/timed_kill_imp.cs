using UnityEngine;

/// <summary>
/// Gives a pooled effect back once duration seconds of game time have passed while it is active; the
/// code that activates the effect sets duration first. An effect without a poolIndex is only
/// deactivated.
/// </summary>
public class timed_kill_imp : MonoBehaviour {
	public float duration;
	
	void Update () {
		duration -= Time.deltaTime;
		if (duration <= 0.0f) {
			if (GetComponent<poolIndex>() != null) {
				weapons.takeThisBack(GetComponent<poolIndex>().number, gameObject, "impact");
			} else {
				gameObject.SetActive(false);
			}
		}
	}
}
