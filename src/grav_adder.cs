/*
 * Each physics step, pulls every Ship within 12 units, except one on its own rigidbody, with force
 * gravity/(2+d)², tripled for projectiles, and damages Ships that come too close.
 */
using UnityEngine;

public class grav_adder : MonoBehaviour {
	
	public float gravity=10000.0f;
	
	void FixedUpdate () {
		Collider[] influenced=Physics.OverlapSphere(transform.position,12.0f);
		for(int i=0;i<influenced.Length;i++){
			float distance;
			bool isProj;
			Vector3 diff=transform.position-influenced[i].transform.position;
			distance=diff.magnitude;
			if(influenced[i].GetComponent<Ship>()!=null && influenced[i].rigidbody!=rigidbody){
				isProj=influenced[i].GetComponent<Ship>().proj_isProj;
				if(!isProj){
					// E.g. at distance 8 the pull is 10000/100 = 100; at 0 it peaks at 2500.
					influenced[i].GetComponent<Ship>().addGravVector(gravity*Mathf.Pow(2+distance,-2)*(transform.position-influenced[i].transform.position).normalized);
				}else{
					influenced[i].GetComponent<Ship>().addGravVector(3*gravity*Mathf.Pow(2+distance,-2)*(transform.position-influenced[i].transform.position).normalized);
				}
				
				if(distance<2.0f && !isProj){
					// Non-projectiles within 2 units take damage every step: 20 for enemyType 0,
					// else 0.55 per level plus 0.55, e.g. 2.2 at level 3.
					if(influenced[i].GetComponent<Ship>().enemyType==0){
						influenced[i].GetComponent<Ship>().damage(20.0f);
					}else{
						influenced[i].GetComponent<Ship>().damage(0.55f+levels.level*0.55f);
					}
				}
				// Projectiles within 0.3 units take 1 damage per step.
				if(distance<0.3f){
					if(isProj){
						influenced[i].GetComponent<Ship>().damage(1.0f);
					}
				}
			}
		}
	}
}
