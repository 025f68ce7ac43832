/*
 * Clears the attached Ship's gravity vector every physics step.
 */
using UnityEngine;

public class grav_to_zero : MonoBehaviour {

	void FixedUpdate () {
		GetComponent<Ship>().setGravZero();
	}
}
