/*
 * Loads 66 audio clips, one per AudioSource, on a single GameObject placed at the main camera, and
 * plays them through the static doSound. init must run first: it creates the sources, loads the
 * clips in a fixed index order and sets the static soundObject that doSound reads. doSound maps a
 * kind string and a number to a clip index, using the weapon tables for launches and impacts and a
 * random choice for explosions. It then plays that clip once, with pan, pitch and volume derived
 * from the offset dx, dy. Setting soundOn false silences every call.
 */
using UnityEngine;


public class sound : MonoBehaviour {
	
	
private GameObject soundKeeper;
/// <summary>
/// Sized from numberOfSounds, a static field that is set before this instance initializer runs; its
/// slots stay null until init fills them.
/// </summary>
private AudioSource[] audiosources = new AudioSource[numberOfSounds];
public static bool soundOn = true;
public static bool musicOn = true;

private static int numberOfSounds = 66;
/// <summary>
/// Maps a weapon number to its impact clip index, starting at 22; -1 marks weapons 3, 5, 7, 16 and
/// 17, which play no impact sound.
/// </summary>
private int[] impactRef = new int[] {22,23,24,-1,25,-1,26,-1,27,28,29,30,31,32,33,34,-1,-1,35,36,37,38,39,40};
/// <summary>
/// Maps a weapon number to its launch clip index; weapons 16 and 17 have no launch sound.
/// </summary>
private int[] launchRef = new int[] {0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,-1,-1,16,17,18,19,20,21};
/// <summary>
/// Set by init; doSound reads it, so doSound cannot be called before init.
/// </summary>
public static sound soundObject;

/// <summary>
/// The order here is the index scheme that launchRef, impactRef and the fixed numbers in doSound
/// rely on; inserting or moving a line shifts every later index.
/// </summary>
void loadSounds(){
audiosources[0].clip = Resources.Load<AudioClip>("sounds/launch_w0");
audiosources[1].clip = Resources.Load<AudioClip>("sounds/launch_w1");
audiosources[2].clip = Resources.Load<AudioClip>("sounds/launch_w2");
audiosources[3].clip = Resources.Load<AudioClip>("sounds/launch_w3");
audiosources[4].clip = Resources.Load<AudioClip>("sounds/launch_w4");
audiosources[5].clip = Resources.Load<AudioClip>("sounds/launch_w5");
audiosources[6].clip = Resources.Load<AudioClip>("sounds/launch_w6");
audiosources[7].clip = Resources.Load<AudioClip>("sounds/launch_w7");
audiosources[8].clip = Resources.Load<AudioClip>("sounds/launch_w8");
audiosources[9].clip = Resources.Load<AudioClip>("sounds/launch_w9");
audiosources[10].clip = Resources.Load<AudioClip>("sounds/launch_w10");
audiosources[11].clip = Resources.Load<AudioClip>("sounds/launch_w11");
audiosources[12].clip = Resources.Load<AudioClip>("sounds/launch_w12");
audiosources[13].clip = Resources.Load<AudioClip>("sounds/launch_w13");
audiosources[14].clip = Resources.Load<AudioClip>("sounds/launch_w14");
audiosources[15].clip = Resources.Load<AudioClip>("sounds/launch_w15");
// Launch clips 16 to 21 hold files w18 to w23; launchRef maps weapons 18 to 23 onto them.
audiosources[16].clip = Resources.Load<AudioClip>("sounds/launch_w18");
audiosources[17].clip = Resources.Load<AudioClip>("sounds/launch_w19");
audiosources[18].clip = Resources.Load<AudioClip>("sounds/launch_w20");
audiosources[19].clip = Resources.Load<AudioClip>("sounds/launch_w21");
audiosources[20].clip = Resources.Load<AudioClip>("sounds/launch_w22");
audiosources[21].clip = Resources.Load<AudioClip>("sounds/launch_w23");
// Impact clips start at 22 and skip the files for weapons 3, 5, 7, 16 and 17, matching the -1
// entries in impactRef.
audiosources[22].clip = Resources.Load<AudioClip>("sounds/impact_w0");
audiosources[23].clip = Resources.Load<AudioClip>("sounds/impact_w1");
audiosources[24].clip = Resources.Load<AudioClip>("sounds/impact_w2");
audiosources[25].clip = Resources.Load<AudioClip>("sounds/impact_w4");
audiosources[26].clip = Resources.Load<AudioClip>("sounds/impact_w6");
audiosources[27].clip = Resources.Load<AudioClip>("sounds/impact_w8");
audiosources[28].clip = Resources.Load<AudioClip>("sounds/impact_w9");
audiosources[29].clip = Resources.Load<AudioClip>("sounds/impact_w10");
audiosources[30].clip = Resources.Load<AudioClip>("sounds/impact_w11");
audiosources[31].clip = Resources.Load<AudioClip>("sounds/impact_w12");
audiosources[32].clip = Resources.Load<AudioClip>("sounds/impact_w13");
audiosources[33].clip = Resources.Load<AudioClip>("sounds/impact_w14");
audiosources[34].clip = Resources.Load<AudioClip>("sounds/impact_w15");
audiosources[35].clip = Resources.Load<AudioClip>("sounds/impact_w18");
audiosources[36].clip = Resources.Load<AudioClip>("sounds/impact_w19");
audiosources[37].clip = Resources.Load<AudioClip>("sounds/impact_w20");
audiosources[38].clip = Resources.Load<AudioClip>("sounds/impact_w21");
audiosources[39].clip = Resources.Load<AudioClip>("sounds/impact_w22");
audiosources[40].clip = Resources.Load<AudioClip>("sounds/impact_w23");
audiosources[41].clip = Resources.Load<AudioClip>("sounds/explosion_big");
audiosources[42].clip = Resources.Load<AudioClip>("sounds/explosion_big_0");
audiosources[43].clip = Resources.Load<AudioClip>("sounds/explosion_big_1");
audiosources[44].clip = Resources.Load<AudioClip>("sounds/explosion_med");
audiosources[45].clip = Resources.Load<AudioClip>("sounds/explosion_med_0");
audiosources[46].clip = Resources.Load<AudioClip>("sounds/explosion_med_1");
audiosources[47].clip = Resources.Load<AudioClip>("sounds/explosion_small");
audiosources[48].clip = Resources.Load<AudioClip>("sounds/explosion_small_2");
audiosources[49].clip = Resources.Load<AudioClip>("sounds/explosion_small_3");
audiosources[50].clip = Resources.Load<AudioClip>("sounds/explosion_mine_0");
audiosources[51].clip = Resources.Load<AudioClip>("sounds/explosion_mine_1");
audiosources[52].clip = Resources.Load<AudioClip>("sounds/explosion_asteroid");
audiosources[53].clip = Resources.Load<AudioClip>("sounds/player_impact_asteroid");
audiosources[54].clip = Resources.Load<AudioClip>("sounds/player_impact_enemy");
audiosources[55].clip = Resources.Load<AudioClip>("sounds/gui_button_click");
audiosources[56].clip = Resources.Load<AudioClip>("sounds/gui_buy_weapon_first");
audiosources[57].clip = Resources.Load<AudioClip>("sounds/gui_cancel");
audiosources[58].clip = Resources.Load<AudioClip>("sounds/gui_confirm_window_appear");
audiosources[59].clip = Resources.Load<AudioClip>("sounds/gui_menu_buttons");
audiosources[60].clip = Resources.Load<AudioClip>("sounds/gui_not_enough_cash");
audiosources[61].clip = Resources.Load<AudioClip>("sounds/bonus_pickup");
audiosources[62].clip = Resources.Load<AudioClip>("sounds/boss_approaching");
audiosources[63].clip = Resources.Load<AudioClip>("sounds/install_weapon");
audiosources[64].clip = Resources.Load<AudioClip>("sounds/lose-level");
audiosources[65].clip = Resources.Load<AudioClip>("sounds/win_level");
}


public void init(){
soundKeeper=new GameObject();
// Each clip gets its own AudioSource, so setting pan and pitch for one clip does not change any
// other clip.
for (int a=0;a<numberOfSounds;a++){
audiosources[a]=soundKeeper.AddComponent<AudioSource>();
audiosources[a].velocityUpdateMode = AudioVelocityUpdateMode.Dynamic;
}
loadSounds();
// Placed once at the camera's position; the object has no parent, and nothing here moves it
// afterwards.
soundKeeper.transform.position=Camera.main.transform.position;
soundObject=this;

}

public static void doSound(string kind, int n, float dx, float dy, float vol){
if (!soundOn){return;}
// Stays -1 for an unknown kind or a table entry of -1, and then nothing plays.
int clip=-1;
float distFactor=1.0f;
if (kind=="launch"){
// n must be 0 to 23 for both weapon tables.
clip=soundObject.launchRef[n];
}
if (kind=="impact"){
clip=soundObject.impactRef[n];
}
if (kind=="expl_big"){
// Random.Range with ints excludes the upper bound, so this picks 41 to 44. The big, medium and
// small explosion ranges overlap.
clip=Random.Range(41,45);
}
if (kind=="expl_med"){
clip=Random.Range(43,48);
}
if (kind=="expl_small"){
clip=Random.Range(46,50);
}
if (kind=="expl_mine"){
// n selects mine clip 50 or 51.
clip=50+n;
}
if (kind=="expl_asteroid"){
clip=52;
}
if (kind=="impact_asteroid"){
clip=53;
}
if (kind=="impact_enemy"){
clip=54;
}
if (kind=="gui_button_click"){
clip=55;
}
if (kind=="gui_buy_weapon_first"){
clip=56;
}
if (kind=="gui_cancel"){
clip=57;
}
if (kind=="gui_confirm_window_appear"){
clip=58;
}
if (kind=="gui_menu_buttons"){
clip=59;
}
if (kind=="gui_not_enough_cash"){
clip=60;
}
if (kind=="bonus_pickup"){
clip=61;
}
if (kind=="boss_approaching"){
clip=62;
}
if (kind=="install_weapon"){
clip=63;
}
if (kind=="lose-level"){
clip=64;
}
if (kind=="win_level"){
clip=65;
}






if (clip>-1){
// Each axis adds up to 10, shrinking with the square of its offset: dx 0 and dy 0 give 20, while
// dx 3 and dy 0 give 1 + 10 = 11.
distFactor=(10/(Mathf.Abs(dx*dx)+1))+(10/(Mathf.Abs(dy*dy)+1));

// Pan moves 0.12 per unit of dx and reaches full left or right at about 8.3 units.
soundObject.audiosources[clip].pan=Mathf.Clamp(dx*0.12f,-1.0f,1.0f);
soundObject.audiosources[clip].pitch=Random.Range(0.95f,1.05f);
// The final volume is vol times distFactor times a random 0.8 to 1.0; for example, the boss
// warning at vol 0.03 and zero offset plays at 0.48 to 0.6.
soundObject.audiosources[clip].PlayOneShot(soundObject.audiosources[clip].clip,vol*distFactor*Random.Range(0.8f,1.0f));

}
}

void Update () {
	
}
}
