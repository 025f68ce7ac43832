/*
 * Drives three beam slots on a ship, main, left and right, each with its own countdown, damage,
 * layer mask and mode. shoot arms a slot. On each physics step FixedUpdate counts the timers down
 * and draws each active slot's LineRenderer. In ray mode the beam casts 30 units forward, damaging
 * the hit Ship and placing a pooled impact. In pointy mode it strikes one random Ship within 5
 * units once. Ship.aiming stays true while any timer is at or above zero.
 */
using UnityEngine;

public class beamHandler : MonoBehaviour {

	/// <summary>
	/// Seconds left per slot; below zero means idle.
	/// </summary>
	float mTimer;
	float lTimer;
	float rTimer;
	/// <summary>
	/// Damage per physics step for long ray beams, per hit otherwise.
	/// </summary>
	float mDamage;
	float lDamage;
	float rDamage;
	
	LineRenderer mLine;
	LineRenderer lLine;
	LineRenderer rLine;
	GameObject m,l,r;
	
	int mMask;
	int lMask;
	int rMask;
	
	/// <summary>
	/// True when the slot hits one nearby target instead of raycasting.
	/// </summary>
	bool mPointy;
	bool lPointy;
	bool rPointy;
	
	/// <summary>
	/// Lets aiming be cleared only once, on the first idle step.
	/// </summary>
	bool justFinishedShooting;
	
	// Use this for initialization
	void Start () {
		// These child paths must exist under the ship, or Start fails.
		mLine=transform.FindChild("ship/wMain").GetComponent<LineRenderer>();
		lLine=transform.FindChild("ship/wLeft").GetComponent<LineRenderer>();
		rLine=transform.FindChild("ship/wRight").GetComponent<LineRenderer>();
		m=transform.FindChild("ship/wMain").gameObject;
		l=transform.FindChild("ship/wLeft").gameObject;
		r=transform.FindChild("ship/wRight").gameObject;
	}
	
	void FixedUpdate () {
		// The method returns early only when all three slots are below zero.
		if(mTimer<0.0f && lTimer<0.0f && rTimer<0.0f){
			if(justFinishedShooting){
				justFinishedShooting=false;
				GetComponent<Ship>().aiming=false;
			}
			return;
		}
		justFinishedShooting=true;
		GetComponent<Ship>().aiming=true;
		
		
		// Idle timers keep dropping, which keeps them negative.
		mTimer-=Time.fixedDeltaTime;
		lTimer-=Time.fixedDeltaTime;
		rTimer-=Time.fixedDeltaTime;
		
		if(mTimer<=0.0f){
			mLine.enabled=false;
		}else{
			mLine.enabled=true;
			mLine.SetPosition(0,m.transform.position);
			if(!mPointy){
				// The ray follows the muzzle's forward direction; a miss draws the full 30-unit
				// line.
				Ray ray=new Ray(m.transform.position,m.transform.rotation*Vector3.forward);
				RaycastHit hit;
				if(Physics.Raycast(ray,out hit,30.0f,mMask)){
					hit.collider.gameObject.GetComponent<Ship>().damage(mDamage);
					mLine.SetPosition(1,hit.point);
					
					// A null from the pool just skips the impact effect.
					GameObject impact=weapons.getProjInst(3,"impact");
					if(impact!=null){
						impact.transform.position=hit.point;
						impact.GetComponent<timed_kill_imp>().duration=0.2f;
						impact.SetActive(true);
					}
					
				}else{
					mLine.SetPosition(1,m.transform.position+m.transform.rotation*Vector3.forward*30.0f);
				}
			}else{
				Collider[] pointerShips=Physics.OverlapSphere(transform.FindChild("ship/wMain").transform.position,5.0f,mMask);
				if(pointerShips.Length>0){
					sound.doSound("launch",5,0.0f,0.0f,0.03f);
					// Random.Range with ints excludes the maximum, so any collider can be picked.
					int num=Random.Range(0,pointerShips.Length);
					pointerShips[num].GetComponent<Ship>().damage(mDamage);
					mLine.SetPosition(1,pointerShips[num].transform.position);
					// Zeroing the timer makes the strike happen once; the next step disables the
					// line.
					mTimer=0.0f;
				}else{
					// With no target, the timer keeps running, so the slot searches again each
					// step until it expires.
					mLine.enabled=false;
				}
			}
		}
		// The left slot follows the main slot's logic.
		if(lTimer<=0.0f){
			lLine.enabled=false;
		}else{
			lLine.enabled=true;
			lLine.SetPosition(0,l.transform.position);
			if(!lPointy){
				Ray ray=new Ray(l.transform.position,l.transform.rotation*Vector3.forward);
				RaycastHit hit;
				if(Physics.Raycast(ray,out hit,30.0f,lMask)){
					hit.collider.gameObject.GetComponent<Ship>().damage(lDamage);
					lLine.SetPosition(1,hit.point);
					
					GameObject impact=weapons.getProjInst(3,"impact");
					if(impact!=null){
						impact.transform.position=hit.point;
						impact.GetComponent<timed_kill_imp>().duration=0.2f;
						impact.SetActive(true);
					}
					
				}else{
					lLine.SetPosition(1,l.transform.position+l.transform.rotation*Vector3.forward*30.0f);
				}
			}else{
				Collider[] pointerShips=Physics.OverlapSphere(transform.FindChild("ship/wLeft").transform.position,5.0f,lMask);
				if(pointerShips.Length>0){
					sound.doSound("launch",5,0.0f,0.0f,0.03f);
					int num=Random.Range(0,pointerShips.Length);
					pointerShips[num].GetComponent<Ship>().damage(lDamage);
					lLine.SetPosition(1,pointerShips[num].transform.position);
					lTimer=0.0f;
				}else{
					lLine.enabled=false;
				}
			}
		}
		// The right slot follows the same logic.
		if(rTimer<=0.0f){
			rLine.enabled=false;
		}else{
			rLine.enabled=true;
			rLine.SetPosition(0,r.transform.position);
			if(!rPointy){
				Ray ray=new Ray(r.transform.position,r.transform.rotation*Vector3.forward);
				RaycastHit hit;
				if(Physics.Raycast(ray,out hit,30.0f,rMask)){
					hit.collider.gameObject.GetComponent<Ship>().damage(rDamage);
					rLine.SetPosition(1,hit.point);
					
					GameObject impact=weapons.getProjInst(3,"impact");
					if(impact!=null){
						impact.transform.position=hit.point;
						impact.GetComponent<timed_kill_imp>().duration=0.2f;
						impact.SetActive(true);
					}
					
				}else{
					rLine.SetPosition(1,r.transform.position+r.transform.rotation*Vector3.forward*30.0f);
				}
			}else{
				Collider[] pointerShips=Physics.OverlapSphere(transform.FindChild("ship/wRight").transform.position,5.0f,rMask);
				if(pointerShips.Length>0){
					sound.doSound("launch",5,0.0f,0.0f,0.03f);
					int num=Random.Range(0,pointerShips.Length);
					pointerShips[num].GetComponent<Ship>().damage(rDamage);
					rLine.SetPosition(1,pointerShips[num].transform.position);
					rTimer=0.0f;
				}else{
					rLine.enabled=false;
				}
			}
		}
		
	}
	
	public void shoot(float dmg,float dur,string w,int m){
		// Ray beams longer than 0.11 s hit every physics step, so dmg is treated as per second and
		// scaled per step; e.g. 50 with a 0.02 step gives 1 per step. Shorter shots and pointy
		// mode, which hits only once, keep dmg as a single-hit amount.
		if(dur>0.11 && m==-1){
			dmg*=Time.fixedDeltaTime;
		}
		// A name other than the three slots changes nothing; a repeat call overwrites that slot's
		// timer. An m of -1 selects ray mode with the Ship's enemy mask, and any other value
		// becomes the mask for pointy mode.
		if(w=="wMain"){
			mTimer=dur;
			mDamage=dmg;
			if(m==-1){
				mPointy=false;
				mMask=GetComponent<Ship>().enemyMask();
			}else{
				mPointy=true;
				mMask=m;
			}
		}
		if(w=="wLeft"){
			lTimer=dur;
			lDamage=dmg;
			if(m==-1){
				lPointy=false;
				lMask=GetComponent<Ship>().enemyMask();
			}else{
				lPointy=true;
				lMask=m;
			}
		}
		if(w=="wRight"){
			rTimer=dur;
			rDamage=dmg;
			if(m==-1){
				rPointy=false;
				rMask=GetComponent<Ship>().enemyMask();
			}else{
				rPointy=true;
				rMask=m;
			}
		}
	}
}
