/*
 * Cuts the ship's moveSpeed to a tenth and shows the slowed marker, restoring both once a 2.4 s
 * timer runs out in FixedUpdate.
 */
using UnityEngine;

public class slower : MonoBehaviour {
	private float timer = 0.0f;
	private float speed;
	
	private GameObject slowerObject;
	
	void Start() {
		slowerObject = GameObject.Find("player_ship/slowed");
		slowerObject.SetActive(false);
		this.enabled = false;
	}
	
	public void slowOn() {
		// Only the first call saves the speed; repeats extend the timer without compounding.
		if (timer <= 0.0f) {
			this.speed = this.GetComponent<Ship>().moveSpeed;
			this.GetComponent<Ship>().moveSpeed *= 0.1f;
			
			slowerObject.SetActive(true);
		}
		
		timer = 2.4f;
	}
	
	void slowOff() {
		this.GetComponent<Ship>().moveSpeed = this.speed;
		
		slowerObject.SetActive(false);
		this.enabled = false;
	}
	
	void FixedUpdate() {
		timer -= Time.fixedDeltaTime;
		if (timer <= 0.0f) {
			slowOff();
		}
	}
}
