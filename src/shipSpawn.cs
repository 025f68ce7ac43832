/*
 * Holds one scheduled spawn and, when spawn is called, places a pooled ship or black hole at its
 * point and starts it. The constructor turns the level string into a weapon level, a fast flag and
 * a boss index, and looks up the route length from the pattern number. spawn then passes all of
 * these to Ship.initAI before it activates the object.
 */
using UnityEngine;

public class shipSpawn{
public float appearMoment;
public int number;
public Vector2 point;
private int behaviorNumber;
private int pattNumber;
private int routeLength;
private int w_lvl;
private bool isFast;
/// <summary>
/// -1 means not a boss; the boss level strings set it to 0 to 4.
/// </summary>
private int isBoss=-1;
private float speed;
/// <summary>
/// Indexed by pattern number, so pattN must be 0 to 23.
/// </summary>
private int[] routeLengths = new int[24] {5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 3, 5, 5, 4, 4, 3, 3, 3};



public shipSpawn (float m, int n, Vector2 v, int behN, int pattN, string level, float s){
	appearMoment = m;
	number=n;
	point=v;
	behaviorNumber=behN;
	pattNumber = pattN;
	routeLength = routeLengths[pattN];
	speed = s;
	isFast=false;
	// A level string that matches nothing below leaves w_lvl at 0, isFast false and isBoss -1; for
	// example "fast3" gives isFast true and w_lvl 3, and "boss2" gives isBoss 2 and w_lvl 4.
	if ((level=="fast0")||(level=="fast1")||(level=="fast2")||(level=="fast3")||(level=="fast4")||(level=="fast5")||(level=="fast6")||(level=="fast7")||(level=="fast8")||(level=="fast9")||(level=="fast10")){isFast=true;}
	if ((level=="0")||(level=="fast0")){w_lvl=0;}
	if ((level=="1")||(level=="fast1")){w_lvl=1;}
	if ((level=="2")||(level=="fast2")){w_lvl=2;}
	if ((level=="3")||(level=="fast3")){w_lvl=3;}
	if ((level=="4")||(level=="fast4")){w_lvl=4;}
	if ((level=="5")||(level=="fast5")){w_lvl=5;}
	if ((level=="6")||(level=="fast6")){w_lvl=6;}
	if ((level=="7")||(level=="fast7")){w_lvl=7;}
	if ((level=="8")||(level=="fast8")){w_lvl=8;}
	if ((level=="9")||(level=="fast9")){w_lvl=9;}
	if ((level=="10")||(level=="fast10")){w_lvl=10;}	
	if (level=="boss0"){isBoss=0;w_lvl=1;}
	if (level=="boss1"){isBoss=1;w_lvl=2;}
	if (level=="boss2"){isBoss=2;w_lvl=4;}
	if (level=="boss3"){isBoss=3;w_lvl=4;}
	if (level=="boss4"){isBoss=4;w_lvl=5;}
	}
	
public void spawn (){
// A negative number spawns a black hole instead of a ship.
if (number>=0){
	GameObject go=weapons.getProjInst(number,"ship");
	if (go!=null){
		// The 2D point maps onto the x–z plane at height 0.
		go.transform.position=new Vector3(point.x,0,point.y);
		go.transform.rotation = Quaternion.identity * Quaternion.Euler (0,180,0);
		// Called before SetActive, so the ship has its route, level and speed before it becomes
		// active.
		go.GetComponent<Ship>().initAI(behaviorNumber, pattNumber, routeLength, w_lvl, speed, isBoss, isFast);
		go.SetActive(true);
	// Only boss spawns play the warning sound, at zero offset.
	if (isBoss>=0){sound.doSound("boss_approaching",0,0,0,0.03f);}
	}
}
else{
	GameObject go=weapons.getProjInst(number,"blackhole");
	go.transform.position=new Vector3(point.x,0,point.y);
	go.transform.rotation = Quaternion.identity * Quaternion.Euler (0,180,0);
	go.GetComponent<Ship>().initBlackHole();
	go.SetActive(true);
	
}
	}
}
