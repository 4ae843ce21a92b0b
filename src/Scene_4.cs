/*
 * Runs one scene in three stages, each started as a coroutine from outside this code: placing
 * seven parts one at a time, tinting a picked part with a colour from a palette, and revealing
 * four sprites in a fixed chain that ends by bringing in the Next button. Placement is driven by
 * the place counter, and colouring by the Select_n flags, which Select() clears so only the latest
 * pick stays set. Grid1, Grid2 and Grid3 are set by the coroutines and read each frame in Update
 * to decide when Button_W slides in. Every object is looked up by name with GameObject.Find at the
 * moment it is used, so the scene's object names must match these strings exactly.
 */
using UnityEngine;
using System.Collections;

public class Scene_4 : MonoBehaviour {
	/// <summary>
	/// Palette for C_Color_Parts, which takes a 1-based number a and reads clr[a - 1]: with five
	/// colours a runs from 1 to 5, and a = 3 tints with clr[2].
	/// </summary>
	public Color[] clr;
	/// <summary>
	/// Count of placement taps, starting at 0; Placement_Parts raises it before doing anything, so
	/// the first tap works on part 1.
	/// </summary>
	public int place;
	public int color;
	/// <summary>
	/// Select_1 to Select_7 hold 1 for the part picked for colouring. A flag stays 1 after
	/// C_Color_Parts uses it, so the same part can be retinted with further colour taps until
	/// another part is picked.
	/// </summary>
	public int Select_1;
	public int Select_2;
	public int Select_3;
	public int Select_4;
	public int Select_5;
	public int Select_6;
	public int Select_7;
	/// <summary>
	/// Grid1 is set when part 2 is coloured and Grid2 when part 6 is coloured. Grid3 is true from
	/// Start until the first window step, and Update moves Button_W in only while all three are
	/// true.
	/// </summary>
	public bool Grid1;
	public bool Grid2;
	public bool Grid3;
	
	void Start () {
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
		// Fixes the main camera at a 3:2 ratio instead of the screen's, so the fixed local
		// coordinates used by the tweens below are framed against that ratio.
		Camera.main.aspect = 1.5f;
		// Each h_P_n marker bobs forever between its start and the given local point, 0.5 s each
		// way. Placement_Parts turns their renderers on later, one per placed part.
		iTween.MoveTo(GameObject.Find("h_P_1"),iTween.Hash("x",-0.72f,"y",-0.34f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("h_P_2"),iTween.Hash("x",2.46f,"y",-0.22f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("h_P_3"),iTween.Hash("x",2.33f,"y",0.69f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("h_P_4"),iTween.Hash("x",-1.73f,"y",1.91f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("h_P_5"),iTween.Hash("x",-0.08f,"y",2.32f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("h_P_6"),iTween.Hash("x",2.74f,"y",1.42f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("h_P_7"),iTween.Hash("x",-1.65f,"y",-0.19f,"time",0.5f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));

		// Starts true so the Button_W check in Update can pass once parts 2 and 6 are coloured.
		Grid3 = true;
	}

	void Update(){
		// The MoveTo is reissued every frame while this holds. Window_Active(1) clears Grid3,
		// which stops these calls before step 4 sends Button_W away to (5.68, -1.5).
		if(Grid3 && Grid1 && Grid2){
			iTween.MoveTo(GameObject.Find("Button_W"),iTween.Hash("x",0.88f,"y",1.18f,"time",0.6f,"easetype",iTween.EaseType.linear,"islocal",true));
		}

		if(Input.GetKeyDown(KeyCode.Escape)) {
			// Escape loads the scene one build index below the current one.
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}

	IEnumerator Placement_Parts(){    
		// The counter goes up and that part's button goes off before any wait, so a second tap
		// during the wait is not counted. Parts are placed in a fixed order, 1 to 7, whichever
		// button calls this. Calls after the seventh match no branch and only play the click.
		place += 1;
		GameObject.Find("p_Btn_" + place).GetComponent<tk2dButton>().enabled = false;
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		if(place == 1){
			// Each branch disables the same button a second time, hides the p_G_n sprite and
			// slides the part to local (-2.52, -0.17) over 2.7 s.
			GameObject.Find("p_Btn_1").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("p_G_1").GetComponent<SpriteRenderer>().enabled = false;
			iTween.MoveTo(GameObject.Find("p1"),iTween.Hash("x",-2.52f,"y",-0.17f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
			// The wait matches the slide time, so h_P_n's sprite turns on only when the part has
			// arrived. A tap during this wait starts another run that handles the next part
			// alongside this one.
			yield return new WaitForSeconds(2.7f);
			GameObject.Find("h_P_1").GetComponent<SpriteRenderer>().enabled = true;
		}
		if(place == 2){
			GameObject.Find("p_Btn_2").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("p_G_2").GetComponent<SpriteRenderer>().enabled = false;
			iTween.MoveTo(GameObject.Find("p2"),iTween.Hash("x",-2.52f,"y",-0.17f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
			yield return new WaitForSeconds(2.7f);
			GameObject.Find("h_P_2").GetComponent<SpriteRenderer>().enabled = true;
		}
		if(place == 3){
			GameObject.Find("p_Btn_3").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("p_G_3").GetComponent<SpriteRenderer>().enabled = false;
			iTween.MoveTo(GameObject.Find("p3"),iTween.Hash("x",-2.52f,"y",-0.17f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
			yield return new WaitForSeconds(2.7f);
			GameObject.Find("h_P_3").GetComponent<SpriteRenderer>().enabled = true;
		}
		if(place == 4){
			GameObject.Find("p_Btn_4").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("p_G_4").GetComponent<SpriteRenderer>().enabled = false;
			iTween.MoveTo(GameObject.Find("p4"),iTween.Hash("x",-2.52f,"y",-0.17f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
			yield return new WaitForSeconds(2.7f);
			GameObject.Find("h_P_4").GetComponent<SpriteRenderer>().enabled = true;
		}
		if(place == 5){
			GameObject.Find("p_Btn_5").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("p_G_5").GetComponent<SpriteRenderer>().enabled = false;
			// Parts 5 to 7 move objects named differently from p1 to p4, but to the same local
			// target and with the same timing.
			iTween.MoveTo(GameObject.Find("upper-part-2 (1)"),iTween.Hash("x",-2.52f,"y",-0.17f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
			yield return new WaitForSeconds(2.7f);
			GameObject.Find("h_P_5").GetComponent<SpriteRenderer>().enabled = true;
		}
		if(place == 6){
			GameObject.Find("p_Btn_6").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("p_G_6").GetComponent<SpriteRenderer>().enabled = false;
			iTween.MoveTo(GameObject.Find("window-upper-part (1)"),iTween.Hash("x",-2.52f,"y",-0.17f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
			yield return new WaitForSeconds(2.7f);
			GameObject.Find("h_P_6").GetComponent<SpriteRenderer>().enabled = true;
		}
		if(place == 7){
			GameObject.Find("p_Btn_7").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("p_G_7").GetComponent<SpriteRenderer>().enabled = false;
			iTween.MoveTo(GameObject.Find("door-upper-part (1)"),iTween.Hash("x",-2.52f,"y",-0.17f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
			yield return new WaitForSeconds(2.7f);
			GameObject.Find("h_P_7").GetComponent<SpriteRenderer>().enabled = true;
		}
		
	}

	/// <summary>
	/// Unlike the other six, part 1 also slides Color_Grid to local (-3.71, -0.16), which pushes
	/// each later step 0.1 s back: Select clears at 0.3 s and Select_1 is set at 0.4 s.
	/// </summary>
	IEnumerator Color_Parts_1(){
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("Color_Grid"),iTween.Hash("x",-3.71f,"y",-0.16f,"time",0.6f,"easetype",iTween.EaseType.linear,"islocal",true));
		StartCoroutine(Select());
		yield return new WaitForSeconds(0.2f);
		Select_1 = 1;
		GameObject.Find("p_Btn_1_C").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("p_G_1_C").GetComponent<SpriteRenderer>().enabled = false;

	}
	
	/// <summary>
	/// Trace: the click plays at 0.1 s, Select clears every flag and re-enables every colour button
	/// at 0.2 s, then Select_2 is set and its button and p_G_2_C sprite are turned off at 0.3 s. If
	/// the flag were set before the reset ran, the reset would wipe the new pick and turn its
	/// button back on.
	/// </summary>
	IEnumerator Color_Parts_2(){
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		StartCoroutine(Select());
		yield return new WaitForSeconds(0.2f);
		Select_2 = 1;
		GameObject.Find("p_Btn_2_C").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("p_G_2_C").GetComponent<SpriteRenderer>().enabled = false;

	}
	
	IEnumerator Color_Parts_3(){
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		StartCoroutine(Select());
		yield return new WaitForSeconds(0.2f);
		Select_3 = 1;
		GameObject.Find("p_Btn_3_C").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("p_G_3_C").GetComponent<SpriteRenderer>().enabled = false;

	}
	IEnumerator Color_Parts_4(){
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		StartCoroutine(Select());
		yield return new WaitForSeconds(0.2f);
		Select_4 = 1;
		GameObject.Find("p_Btn_4_C").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("p_G_4_C").GetComponent<SpriteRenderer>().enabled = false;

	}
	IEnumerator Color_Parts_5(){
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		StartCoroutine(Select());
		yield return new WaitForSeconds(0.2f);
		Select_5 = 1;
		GameObject.Find("p_Btn_5_C").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("p_G_5_C").GetComponent<SpriteRenderer>().enabled = false;

	}
	IEnumerator Color_Parts_6(){
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		StartCoroutine(Select());
		yield return new WaitForSeconds(0.2f);
		Select_6 = 1;
		GameObject.Find("p_Btn_6_C").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("p_G_6_C").GetComponent<SpriteRenderer>().enabled = false;

	}
	IEnumerator Color_Parts_7(){
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		StartCoroutine(Select());
		yield return new WaitForSeconds(0.2f);
		Select_7 = 1;
		GameObject.Find("p_Btn_7_C").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("p_G_7_C").GetComponent<SpriteRenderer>().enabled = false;

	}

	/// <summary>
	/// Tints every part whose Select flag is 1 with clr[a - 1], checking them in order 1 to 7. Each
	/// one swaps the plain sprite for its _C twin, sets the colour, runs a 0.9 s pulse and ends
	/// with the stamp sound. Since Select() leaves only one flag set, a tap usually handles one
	/// part; if several are set they pulse one after another.
	/// </summary>
	IEnumerator C_Color_Parts(int a){
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		if(Select_1 == 1){
			GameObject.Find("p1").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("p1_C").GetComponent<SpriteRenderer>().enabled = true;
			// The _C sprite is shown and tinted before the pulse, so the new colour is visible for
			// the whole 0.8 s of scaling.
			GameObject.Find("p1_C").GetComponent<SpriteRenderer>().color = clr[a-1];
			yield return new WaitForSeconds(0.1f);
			// The pulse grows to 1.40 by 1.73 over 0.7 s, then snaps back to 1.0 by 1.33 in 0.1 s
			// while the stamp plays.
			iTween.ScaleTo(GameObject.Find("p1_C"),iTween.Hash("x",1.40,"y",1.73,"time",0.7f));
			yield return new WaitForSeconds(0.7f);
			iTween.ScaleTo(GameObject.Find("p1_C"),iTween.Hash("x",1.0,"y",1.33,"time",0.1f));
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
		}
		if(Select_2 == 1){
			// Colouring part 2, with any colour, sets Grid1 before the sprite swap. Part 2 and
			// part 6 are the only ones that feed the Button_W check in Update.
			Grid1 = true;
			GameObject.Find("p2").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("p2_C").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("p2_C").GetComponent<SpriteRenderer>().color = clr[a - 1];
			yield return new WaitForSeconds(0.1f);
			iTween.ScaleTo(GameObject.Find("p2_C"),iTween.Hash("x",1.40,"y",1.73,"time",0.7f));
			yield return new WaitForSeconds(0.7f);
			iTween.ScaleTo(GameObject.Find("p2_C"),iTween.Hash("x",1.0,"y",1.33,"time",0.1f));
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
		}
		if(Select_3 == 1){
			GameObject.Find("p3").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("p3_C").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("p3_C").GetComponent<SpriteRenderer>().color = clr[a - 1];
			yield return new WaitForSeconds(0.1f);
			iTween.ScaleTo(GameObject.Find("p3_C"),iTween.Hash("x",1.40,"y",1.73,"time",0.7f));
			yield return new WaitForSeconds(0.7f);
			iTween.ScaleTo(GameObject.Find("p3_C"),iTween.Hash("x",1.0,"y",1.33,"time",0.1f));
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
		}
		if(Select_4 == 1){
			GameObject.Find("p4").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("p4_C").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("p4_C").GetComponent<SpriteRenderer>().color = clr[a - 1];
			yield return new WaitForSeconds(0.1f);
			iTween.ScaleTo(GameObject.Find("p4_C"),iTween.Hash("x",1.40,"y",1.73,"time",0.7f));
			yield return new WaitForSeconds(0.7f);
			iTween.ScaleTo(GameObject.Find("p4_C"),iTween.Hash("x",1.0,"y",1.33,"time",0.1f));
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
		}
		if(Select_5 == 1){
			// Parts 5 to 7 swap and tint objects whose names end in "(1)" and "(1)_C", matching
			// the objects moved in Placement_Parts.
			GameObject.Find("upper-part-2 (1)").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("upper-part-2 (1)_C").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("upper-part-2 (1)_C").GetComponent<SpriteRenderer>().color = clr[a - 1];
			yield return new WaitForSeconds(0.1f);
			iTween.ScaleTo(GameObject.Find("upper-part-2 (1)_C"),iTween.Hash("x",1.40,"y",1.73,"time",0.7f));
			yield return new WaitForSeconds(0.7f);
			iTween.ScaleTo(GameObject.Find("upper-part-2 (1)_C"),iTween.Hash("x",1.0,"y",1.33,"time",0.1f));
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
		}
		if(Select_6 == 1){
			// Colouring part 6 sets Grid2, the other flag Update waits for besides Grid1 and
			// Grid3.
			Grid2 = true;
			GameObject.Find("window-upper-part (1)").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("window-upper-part (1)_C").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("window-upper-part (1)_C").GetComponent<SpriteRenderer>().color = clr[a - 1];
			yield return new WaitForSeconds(0.1f);
			iTween.ScaleTo(GameObject.Find("window-upper-part (1)_C"),iTween.Hash("x",1.40,"y",1.73,"time",0.7f));
			yield return new WaitForSeconds(0.7f);
			iTween.ScaleTo(GameObject.Find("window-upper-part (1)_C"),iTween.Hash("x",1.0,"y",1.33,"time",0.1f));
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
		}
		if(Select_7 == 1){
			GameObject.Find("door-upper-part (1)").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("door-upper-part (1)_C").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("door-upper-part (1)_C").GetComponent<SpriteRenderer>().color = clr[a - 1];
			yield return new WaitForSeconds(0.1f);
			iTween.ScaleTo(GameObject.Find("door-upper-part (1)_C"),iTween.Hash("x",1.40,"y",1.73,"time",0.7f));
			yield return new WaitForSeconds(0.7f);
			iTween.ScaleTo(GameObject.Find("door-upper-part (1)_C"),iTween.Hash("x",1.0,"y",1.33,"time",0.1f));
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
		}
		
	}




	/// <summary>
	/// Reveals four sprites in order. Each step turns off its own button and p_G sprite, shows its
	/// sprite, pulses it for 1.4 s with a stamp sound at start and end, and only then enables the
	/// next step's button. This keeps the order fixed at 1, 2, 3, 4 as long as only the first
	/// button starts enabled. A w outside 1 to 4 plays only the click.
	/// </summary>
	IEnumerator Window_Active(int w){
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		if(w == 1){
			// Clearing Grid3 ends the per-frame Button_W moves in Update as soon as the first
			// window step begins.
			Grid3 = false;
			GameObject.Find("p_Btn_1_W").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("p_G_1_W").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("window-1-upper").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
			iTween.ScaleTo(GameObject.Find("window-1-upper"),iTween.Hash("x",1.40,"y",1.73,"time",0.7f));
			yield return new WaitForSeconds(0.7f);
			// The shrink here takes 0.7 s, not the 0.1 s used in colouring, so each step takes
			// about 1.5 s before the next button turns on.
			iTween.ScaleTo(GameObject.Find("window-1-upper"),iTween.Hash("x",1.0,"y",1.33,"time",0.7f));
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
			// The next button and its p_G_2_W sprite come on only after both pulses, so the
			// following step cannot start while this one is still animating.
			GameObject.Find("p_Btn_2_W").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("p_G_2_W").GetComponent<SpriteRenderer>().enabled = true;

		}
	
		if(w == 2){
			GameObject.Find("p_Btn_2_W").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("p_G_2_W").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("window-2-down").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
			iTween.ScaleTo(GameObject.Find("window-2-down"),iTween.Hash("x",1.40,"y",1.73,"time",0.7f));
			yield return new WaitForSeconds(0.7f);
			iTween.ScaleTo(GameObject.Find("window-2-down"),iTween.Hash("x",1.0,"y",1.33,"time",0.7f));
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
			GameObject.Find("p_Btn_3_W").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("p_G_3_W").GetComponent<SpriteRenderer>().enabled = true;
		}
		if(w == 3){
			GameObject.Find("p_Btn_3_W").GetComponent<tk2dButton>().enabled = false; 
			GameObject.Find("p_G_3_W").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("window-2-upper").GetComponent<SpriteRenderer>().enabled = true;
			// Step 3 starts the scale-up before the first stamp sound. The two are issued in the
			// same frame, so the order does not change what is heard or seen.
			iTween.ScaleTo(GameObject.Find("window-2-upper"),iTween.Hash("x",1.40,"y",1.73,"time",0.7f));
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.7f);
			iTween.ScaleTo(GameObject.Find("window-2-upper"),iTween.Hash("x",1.0,"y",1.33,"time",0.7f));
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
			GameObject.Find("p_Btn_4_W").GetComponent<tk2dButton>().enabled = true;	
			GameObject.Find("p_G_4_W").GetComponent<SpriteRenderer>().enabled = true;	
		}
		if(w == 4){
			GameObject.Find("p_Btn_4_W").GetComponent<tk2dButton>().enabled = false;		
			GameObject.Find("p_G_4_W").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("door").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
			iTween.ScaleTo(GameObject.Find("door"),iTween.Hash("x",1.40,"y",1.73,"time",0.7f));
			yield return new WaitForSeconds(0.7f);
			iTween.ScaleTo(GameObject.Find("door"),iTween.Hash("x",1.0,"y",1.33,"time",0.7f));
			yield return new WaitForSeconds(0.7f);
			GameObject.Find("stamps").GetComponent<AudioSource>().Play();
			// Step 4 has no next button to enable and disables its own button and sprite again.
			GameObject.Find("p_Btn_4_W").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("p_G_4_W").GetComponent<SpriteRenderer>().enabled = false;

			// Next bounces in over 1.6 s, and Button_W slides out at the same time, since Grid3 is
			// already false and Update no longer pulls it back.
			iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",4.18f,"y",-2.24,"time",1.6f,"easetype",iTween.EaseType.easeOutBounce,"islocal",true));
			iTween.MoveTo(GameObject.Find("Button_W"),iTween.Hash("x",5.68f,"y",-1.5f,"time",0.6f,"easetype",iTween.EaseType.linear,"islocal",true));
		}
	}
	/// <summary>
	/// Waits 0.1 s, then clears all seven flags and re-enables every colour button and p_G_n_C
	/// sprite. The Color_Parts coroutines set their own flag only after this has run.
	/// </summary>
	IEnumerator Select(){
		yield return new WaitForSeconds(0.1f);
		Select_1 = 0;
		Select_2 = 0;
		Select_3 = 0;
		Select_4 = 0;
		Select_5 = 0;
		Select_6 = 0;
		Select_7 = 0;
		
		GameObject.Find("p_Btn_1_C").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("p_Btn_2_C").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("p_Btn_3_C").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("p_Btn_4_C").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("p_Btn_5_C").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("p_Btn_6_C").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("p_Btn_7_C").GetComponent<tk2dButton>().enabled = true;
		
		GameObject.Find("p_G_1_C").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("p_G_2_C").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("p_G_3_C").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("p_G_4_C").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("p_G_5_C").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("p_G_6_C").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("p_G_7_C").GetComponent<SpriteRenderer>().enabled = true;
	}

	/// <summary>
	/// Plays the click and switches to LoadingScene with 6 stored in LoadingScene.SceneNumber.
	/// </summary>
	public void Next_Btn(){
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
		// SceneManager.LoadScene finishes on the next frame, so setting the static after the call
		// still puts 6 in place before the new scene is running.
		LoadingScene.SceneNumber = 6;
	}

}
