/*
 * Runs a scripted build sequence in one scene. A digging machine drives in and digs nine mud
 * patches over two presses. Five pipe machines then take turns placing and stamping pipe pieces,
 * the camera pans, a water motor starts, and a Next control slides in. Each step is a coroutine
 * that turns off its own button, plays iTween moves, rotations and scales, and waits out their
 * durations with WaitForSeconds. It then turns on the button or sprite that the next step needs.
 * The dig and pipe counters are the only state kept on the component; each press raises one, and
 * an if-block on its value picks which part plays. Every scene object is looked up by name with
 * GameObject.Find at each use, and Find only returns active objects, so renaming or deactivating
 * one breaks the step that uses it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class Scene_7 : MonoBehaviour {

	/// <summary>
	/// Number of Digging_Machine_Btn presses so far; 1 plays the first row of digs and 2 plays the
	/// rest. Being public, it can be set in the Inspector, and a nonzero start value shifts which
	/// branch a press reaches.
	/// </summary>
	public int dig;
	/// <summary>
	/// Number of Pipe_Machine presses so far; values 1 to 5 each select one pipe machine. Like dig,
	/// an Inspector value other than 0 shifts the sequence.
	/// </summary>
	public int pipe;

	// Use this for initialization
	void Start () {
		// Shows a banner through DorbeVan at the bottom-centre position each time this scene
		// starts.
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);

		// Forces the main camera to a 3:2 width-to-height ratio (1.5) whatever the screen's shape,
		// so the fixed coordinates used below are seen in that frame.
		Camera.main.aspect = 1.5f;
	}
	
	// Update is called once per frame
	void Update () {
	
		// Unity also reports the Android back key as Escape, so either one leaves the scene.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Loads the scene one below this one in build order; for example, from build index 5
			// it loads index 4.
			Application.LoadLevel(Application.loadedLevel-1);
		}
	}

	/// <summary>
	/// Brings the digging machine in to its raised spot above the first dig position, (-5.79,
	/// 2.06), and only then turns on the dig_off button and its dig_G sprite. Until it finishes,
	/// Digging_Machine_Btn cannot be reached through that button.
	/// </summary>
	IEnumerator Digging_Machine()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Digging_Btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Digging_G").GetComponent<SpriteRenderer>().enabled = false;
		
		// islocal true makes the x and y targets relative to the object's parent, and every tween
		// in this class passes it, so the numbers are local coordinates, not world ones.
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-5.79f,"y",2.06f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		// The wait matches the 2.7 s tween time, so the dig button appears only once the machine
		// has stopped.
		yield return new WaitForSeconds(2.7f);
		
		GameObject.Find("dig_off").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("dig_G").GetComponent<SpriteRenderer>().enabled = true;
	}
	
	/// <summary>
	/// Plays one stage of digging per press, chosen by the value of dig after the increment.
	/// Nothing happens after the shared lead-in when dig is neither 1 nor 2.
	/// </summary>
	IEnumerator Digging_Machine_Btn()
	{
		// The counter goes up and the button goes off before the first yield, so a second tap
		// during the 0.1 s wait is not counted.
		dig++;
		GameObject.Find("dig_off").GetComponent<tk2dButton>().enabled = false;
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("dig_G").GetComponent<SpriteRenderer>().enabled = false;
		
		// dig_on stays shown for the whole branch that runs, and only the first branch hides it
		// again.
		GameObject.Find("dig_on").GetComponent<SpriteRenderer>().enabled = true;
		
		// The first press digs five patches along one row at x -5.79, -5.319, -4.6, -4.03 and
		// -3.41. Timed from the press: 0.1 + (0.1 + 0.7 + 3.2 + 0.1 + 0.7) + 4 × (0.1 + 0.7 + 0.7
		// + 3.2 + 0.1 + 0.7) = 0.1 + 4.8 + 22 = 26.9 s before the button comes back.
		if(dig==1)
		{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("digs").GetComponent<AudioSource>().Play();

		// Lowers the machine from y 2.06 to 1.16 over 0.7 s; the wait below matches, so the scoop
		// only starts once the machine is down.
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-5.79f,"y",1.16f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		// front tilts to -50 over 3.2 s while the mud patch grows to y scale 1 over 2.7 s. The 3.2
		// s wait covers the longer of the two tweens.
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",-50f,"time",3.2f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo(GameObject.Find("mud (1)"),iTween.Hash("y",1f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(3.2f);
		
		// Snaps front back to 0 in 0.1 s before the machine rises again.
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",0f,"time",0.1f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.1f);
	
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-5.79f,"y",2.06f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		// Stopping and replaying digs restarts the sound from its start for each dig cycle, with a
		// 0.1 s silent gap between.
		GameObject.Find("digs").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("digs").GetComponent<AudioSource>().Play();
		
		// Each later cycle follows one pattern. The machine slides across at the raised y 2.06 to
		// the next x, lowers to 1.16, scoops while the next numbered mud patch grows, then rises.
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-5.319f,"y",2.06f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-5.319f,"y",1.16f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",-50f,"time",3.2f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo(GameObject.Find("mud (2)"),iTween.Hash("y",1f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(3.2f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",0f,"time",0.1f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.1f);
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-5.319f,"y",2.06f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		//- - - - - -  -  -  - 
		GameObject.Find("digs").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("digs").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-4.6f,"y",2.06f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-4.6f,"y",1.16f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",-50f,"time",3.2f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo(GameObject.Find("mud (3)"),iTween.Hash("y",1f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(3.2f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",0f,"time",0.1f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.1f);
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-4.6f,"y",2.06f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		//- - - - - -  -  -  - 
		GameObject.Find("digs").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("digs").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-4.03f,"y",2.06f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-4.03f,"y",1.16f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",-50f,"time",3.2f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo(GameObject.Find("mud (4)"),iTween.Hash("y",1f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(3.2f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",0f,"time",0.1f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.1f);
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-4.03f,"y",2.06f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		//- - - - - -  -  -  - 
		
		GameObject.Find("digs").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("digs").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-3.41f,"y",2.06f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-3.41f,"y",1.16f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",-50f,"time",3.2f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo(GameObject.Find("mud (5)"),iTween.Hash("y",1f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(3.2f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",0f,"time",0.1f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.1f);
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-3.41f,"y",2.06f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		//- - - - - -  -  -  - 
		
		GameObject.Find("digs").GetComponent<AudioSource>().Stop();

		//--------------------------
		
		GameObject.Find("dig_off").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("dig_G").GetComponent<SpriteRenderer>().enabled = true;
		
		GameObject.Find("dig_on").GetComponent<SpriteRenderer>().enabled = false;
		}
		
		//----------------------------------//
		
		if(dig==2)
		{
		
		// The second press has no extra 0.1 s lead-in here: the sound starts at once and the
		// machine digs mud (6) at x -2.88, the end of the same row.
		GameObject.Find("digs").GetComponent<AudioSource>().Play();

		
		
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-2.88f,"y",2.06f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-2.88f,"y",1.16f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",-50f,"time",3.2f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo(GameObject.Find("mud (6)"),iTween.Hash("y",1f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(3.2f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",0f,"time",0.1f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.1f);
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-2.88f,"y",2.06f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		//---------------------
		GameObject.Find("digs").GetComponent<AudioSource>().Stop();
		
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("digs").GetComponent<AudioSource>().Play();
		
		// From the raised spot at x -2.88, the machine moves straight to (-4.12, 1.44). It then
		// digs mud (7), (8) and (9) going up one column at y 1.44, 2.04 and 2.56, without rising
		// between them.
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-4.12f,"y",1.44f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",-50f,"time",3.2f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo(GameObject.Find("mud (7)"),iTween.Hash("y",1f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(3.2f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",0f,"time",0.1f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.1f);
		
		GameObject.Find("digs").GetComponent<AudioSource>().Stop();
		
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("digs").GetComponent<AudioSource>().Play();
		
		// Moving up to the next y in this column is the only repositioning between these digs.
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-4.12f,"y",2.04f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",-50f,"time",3.2f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo(GameObject.Find("mud (8)"),iTween.Hash("y",1f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(3.2f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",0f,"time",0.1f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.1f);
		
		GameObject.Find("digs").GetComponent<AudioSource>().Stop();
		
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("digs").GetComponent<AudioSource>().Play();
		
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",-4.12f,"y",2.56f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.7f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",-50f,"time",3.2f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo(GameObject.Find("mud (9)"),iTween.Hash("y",1f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(3.2f);
		
		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("x",0f,"time",0.1f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(0.1f);
		
		// This branch never turns dig_off back on and never hides dig_on, so after it the dig
		// button stays off.
		GameObject.Find("digs").GetComponent<AudioSource>().Stop();
		
		
	///---------------------------------------------------------------------/////
		GameObject.Find("Pipe_G").GetComponent<SpriteRenderer>().enabled = true;
		// Turning on Pipe_Btn and its Pipe_G sprite opens the first Pipe_Machine press.
		GameObject.Find("Pipe_Btn").GetComponent<tk2dButton>().enabled = true;
		
	
		// Drives the machine off to x 17.06 over 2.7 s with no wait after it, so the coroutine
		// ends while iTween is still moving the object.
		iTween.MoveTo(GameObject.Find("Digging_Machine"),iTween.Hash("x",17.06f,"y",2.7f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		
		
		
		
		}
		
		//--------------------///
		
		//	- - -  -  -  -  -  -  -  -  - -- - --  - - 


		
	}

	
	
	//-------------------------//
	
	IEnumerator Pipe_Machine()
	{
		// As with dig, the counter rises and the button turns off before the first yield. Each
		// branch turns Pipe_Btn back on only at its end, so the counter goes up once per finished
		// sequence.
		pipe++;
		GameObject.Find("Pipe_Btn").GetComponent<tk2dButton>().enabled = false;
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		//---------------//
		GameObject.Find("Pipe_G").GetComponent<SpriteRenderer>().enabled = false;
		
		
		
		// The press counts map to machines in this order: 1 to Pipe_Machine (1), 2 to
		// Pipe_Machine, 3 to (2), 4 to (3) and 5 to (4). Each branch drives its machine in over
		// 2.7 s, swaps sprites, tilts two side pieces over 1.7 s, and drives out to x -14.24 over
		// 2.7 s. With the two 0.1 s waits, that is 7.3 s per press.
		if(pipe==1)
		{
			yield return new WaitForSeconds(0.1f);
	
		iTween.MoveTo(GameObject.Find("Pipe_Machine (1)"),iTween.Hash("x",-4.25f,"y",1.3f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(2.7f);
		
		// Hides the unplaced pipe and link sprites and shows their _paste counterparts in their
		// place. This first machine swaps two link sprites, where the other machines swap only the
		// pipe.
		GameObject.Find("pipe_in_machine_1").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("1st-link-1").GetComponent<SpriteRenderer>().enabled = false;
		
		GameObject.Find("pipe_in_machine_1_paste").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("1st-link_paste").GetComponent<SpriteRenderer>().enabled = true;
		
	
		GameObject.Find("1st-link_2").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("1st-link_paste_2").GetComponent<SpriteRenderer>().enabled = true;
		//---------------//
		iTween.RotateTo(GameObject.Find("left-side1"),iTween.Hash("z",-7f,"time",1.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateTo(GameObject.Find("right-side1"),iTween.Hash("z",-3f,"time",1.7f,"easetype",iTween.EaseType.linear,"islocal",true));
	
		GameObject.Find("stamps").GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds(1.7f);
		// The exit keeps the entry y (1.3), so the machine leaves level along x.
		iTween.MoveTo(GameObject.Find("Pipe_Machine (1)"),iTween.Hash("x",-14.24f,"y",1.3f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(2.7f);
		
		//-------
		
		GameObject.Find("Pipe_G").GetComponent<SpriteRenderer>().enabled = true;
	    GameObject.Find("Pipe_Btn").GetComponent<tk2dButton>().enabled = true;
		}
		
		
		
		//-------------
		
		
		
		if(pipe==2)
		{
			yield return new WaitForSeconds(0.1f);
	
		// This machine's target at y 0.56 differs from the first machine's 1.3. Its exit below
		// keeps that y as well.
		iTween.MoveTo(GameObject.Find("Pipe_Machine"),iTween.Hash("x",-6.184f,"y",0.56f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(2.7f);
		
		GameObject.Find("pipe_in_machine").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("pipe_in_machine_paste").GetComponent<SpriteRenderer>().enabled = true;
		//---------------//
		iTween.RotateTo(GameObject.Find("left-side"),iTween.Hash("z",-7f,"time",1.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateTo(GameObject.Find("right-side"),iTween.Hash("z",-3f,"time",1.7f,"easetype",iTween.EaseType.linear,"islocal",true));
	
		GameObject.Find("stamps").GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds(1.7f);
		iTween.MoveTo(GameObject.Find("Pipe_Machine"),iTween.Hash("x",-14.24f,"y",0.56f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(2.7f);
		
		//-------
		
		GameObject.Find("Pipe_G").GetComponent<SpriteRenderer>().enabled = true;
	    GameObject.Find("Pipe_Btn").GetComponent<tk2dButton>().enabled = true;
		}
		//------------
		
		if(pipe==3)
		{
			yield return new WaitForSeconds(0.1f);
	
		// The third pipe machine uses the same steps, with its own numbered side pieces and pipe
		// sprite.
		iTween.MoveTo(GameObject.Find("Pipe_Machine (2)"),iTween.Hash("x",-2.38f,"y",0.56f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(2.7f);
		
		GameObject.Find("pipe_in_machine_2").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("pipe_in_machine_2_paste").GetComponent<SpriteRenderer>().enabled = true;
		//---------------//
		iTween.RotateTo(GameObject.Find("left-side2"),iTween.Hash("z",-7f,"time",1.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateTo(GameObject.Find("right-side2"),iTween.Hash("z",-3f,"time",1.7f,"easetype",iTween.EaseType.linear,"islocal",true));
	
		GameObject.Find("stamps").GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds(1.7f);
		iTween.MoveTo(GameObject.Find("Pipe_Machine (2)"),iTween.Hash("x",-14.24f,"y",0.56f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(2.7f);
		
		//-------
		
		GameObject.Find("Pipe_G").GetComponent<SpriteRenderer>().enabled = true;
	    GameObject.Find("Pipe_Btn").GetComponent<tk2dButton>().enabled = true;
		}
		//-------
		
		//------------
		
		if(pipe==4)
		{
			yield return new WaitForSeconds(0.1f);
	
		// The fourth machine enters higher, at y 1.94, and leaves at the same height.
		iTween.MoveTo(GameObject.Find("Pipe_Machine (3)"),iTween.Hash("x",-6.08f,"y",1.94f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(2.7f);
		
		GameObject.Find("pipe_in_machine_3").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("pipe_in_machine_3_paste").GetComponent<SpriteRenderer>().enabled = true;
		//---------------//
		iTween.RotateTo(GameObject.Find("left-side3"),iTween.Hash("z",-7f,"time",1.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateTo(GameObject.Find("right-side3"),iTween.Hash("z",-3f,"time",1.7f,"easetype",iTween.EaseType.linear,"islocal",true));
	
		GameObject.Find("stamps").GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds(1.7f);
		iTween.MoveTo(GameObject.Find("Pipe_Machine (3)"),iTween.Hash("x",-14.24f,"y",1.94f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(2.7f);
		
		//-------
		
		GameObject.Find("Pipe_G").GetComponent<SpriteRenderer>().enabled = true;
	    GameObject.Find("Pipe_Btn").GetComponent<tk2dButton>().enabled = true;
		}
		//-------
		if(pipe==5)
		{
			yield return new WaitForSeconds(0.1f);
	
		// The fifth branch does not turn Pipe_Btn back on. It ends the pipe stage, so pipe stays
		// at 5.
		iTween.MoveTo(GameObject.Find("Pipe_Machine (4)"),iTween.Hash("x",-2.35f,"y",1.92f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(2.7f);
		
		GameObject.Find("pipe_in_machine_4").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("pipe_in_machine_4_paste").GetComponent<SpriteRenderer>().enabled = true;
		//---------------//
		iTween.RotateTo(GameObject.Find("left-side4"),iTween.Hash("z",-7f,"time",1.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateTo(GameObject.Find("right-side4"),iTween.Hash("z",-3f,"time",1.7f,"easetype",iTween.EaseType.linear,"islocal",true));
	
		GameObject.Find("stamps").GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds(1.7f);
		iTween.MoveTo(GameObject.Find("Pipe_Machine (4)"),iTween.Hash("x",-14.24f,"y",1.92f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(2.7f);
		
		
		// Digg and Pipe slide to (-14.24, 0.43) in 0.7 s while tk2dCamera pans to x 1.28 over 2.7
		// s. The 2.7 s wait covers the longer camera pan.
		iTween.MoveTo(GameObject.Find("Digg"),iTween.Hash("x",-14.24f,"y",0.43f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("Pipe"),iTween.Hash("x",-14.24f,"y",0.43f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",1.28f,"y",0f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		
		
		yield return new WaitForSeconds(2.7f);
		
		//-------
		
		GameObject.Find("water_off").GetComponent<tk2dButton>().enabled = true;
		 GameObject.Find("water_off_G").GetComponent<SpriteRenderer>().enabled = true;
		
		}
	}
	
	////----------/////
	
	IEnumerator Water_Motor()
	{
		// Starts the water motor once. It turns off and hides water_off so it cannot be pressed
		// again, then shows water_on in its place.
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("trbains").GetComponent<AudioSource>().Play();
		GameObject.Find("water_off").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("water_off").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("water_off_G").GetComponent<SpriteRenderer>().enabled = false;
		//-----
		GameObject.Find("water_on").GetComponent<SpriteRenderer>().enabled = true;
		
		yield return new WaitForSeconds(0.1f);
		// All three ShakeRotation tweens use LoopType.loop, so they repeat every 0.7 s with no
		// end. Nothing in this class stops them.
		iTween.ShakeRotation(GameObject.Find("water_Motor_Cylender"),iTween.Hash("z",-5f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.loop));
		iTween.ShakeRotation(GameObject.Find("pipe_motor_1"),iTween.Hash("z",-3f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.loop));
		iTween.ShakeRotation(GameObject.Find("pipe_motor_2"),iTween.Hash("z",-3f,"time",0.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.loop));
		// Once the motor has shaken for 2.7 s, the Next object slides to (5.04, -0.15) over 2.7 s.
		// The coroutine ends without waiting for that move.
		yield return new WaitForSeconds(2.7f);
		//	- - -- - - - -  -  - - - - - - - 
		
		
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",5.04f,"y",-0.15f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
	
	}

	//-/////----------------
	public void Next_Btn () 
	{
		// The click plays on this scene's AudioSource just before the scene change.
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		// A non-async LoadScene finishes during a later frame. So the static SceneNumber set on
		// the next line is already 9 before the loading scene's objects start.
		SceneManager.LoadScene("LoadingScene");
		LoadingScene.SceneNumber = 9;
	}
}
