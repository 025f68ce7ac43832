/*
 * Spins the object about its local z axis every physics step; an unset speed becomes random within
 * ±25 degrees per second.
 */
using UnityEngine;

public class meshRotating : MonoBehaviour {
	public float rotationSpeed;
	
	void Start() {
		if (rotationSpeed == 0.0f) {
			rotationSpeed = 50.0f * Random.Range(-0.5f, 0.5f);
		}
	}
	
	void FixedUpdate() {
		transform.localRotation *= Quaternion.Euler(0.0f, 0.0f, Time.fixedDeltaTime * rotationSpeed);
	}
}
