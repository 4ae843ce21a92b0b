/*
 * Runs a tap-through scene: a digging machine rolls in and digs a row of mud patches over two
 * tapped passes, then pipe machines come in one per tap to place five pipes, and finally a Next
 * control appears. Control passes from button to button. Each coroutine disables the button that
 * started it, runs a timed chain of iTween moves, rotations and scales, then enables the button
 * for the following step, so the player can only go forward in one order. The counters dig and
 * pipe are the only state kept between taps, and they choose which branch each tap runs. Scene
 * objects are looked up by name with GameObject.Find at the moment they are used.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// Each yield waits as long as the tween just started, so the next step begins when that animation
/// ends. Changing a tween time without changing its wait makes the following step start early or
/// overlap.
/// </summary>
public class Scene_6 : MonoBehaviour
{
    /// <summary>
    /// Counts taps on the dig button. A value of 1 runs the first five-hole pass and 2 runs the
    /// second; after 2 the dig button is never enabled again, so the count stops there. The
    /// branches assume it starts at 0, so a nonzero serialized value shifts which pass a tap runs.
    /// </summary>
    public int dig;
    /// <summary>
    /// Counts taps on the pipe button. Values 1 to 5 each place one pipe with a different machine,
    /// and 5 is the last because that branch leaves the pipe button disabled.
    /// </summary>
    public int pipe;

    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
        // Fixes the main camera's width-to-height ratio at 1.5 (3:2) whatever the screen's own
        // ratio, so the hard-coded positions below keep the same layout. On a 16:9 screen (1.777)
        // the view is stretched rather than widened.
        Camera.main.aspect=1.5f;
    }

    void Update()
    {
	   // On Android, Unity reports the back button as Escape, so this check also handles that
	   // button.
	   if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Goes back by build index rather than by name, so it relies on the previous scene
            // sitting directly before this one in the build list.
            Application.LoadLevel (Application.loadedLevel - 1);
        }
    }

    /// <summary>
    /// Opening step. It hides the start button and its sprite, drives Digging_Machine to local
    /// (-5.79, 2.06) over 2.7 s, and only after that wait enables dig_off, so digging cannot start
    /// while the machine is still arriving. That stopping point is also the x of the first hole dug
    /// in Digging_Machine_Btn.
    /// </summary>
    IEnumerator Digging_Machine()
    {
        // This 0.1 s delay before the click is repeated in every handler.
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        // Once disabled here, the start button stays off; nothing in this class enables it again.
        GameObject.Find("Digging_Btn").GetComponent<tk2dButton>().enabled=false;
        // GameObject.Find returns only active objects. If a named object is inactive or renamed,
        // GetComponent is called on null and throws, the coroutine stops at that step, and any
        // button it disabled stays off.
        GameObject.Find("Digging_G").GetComponent<SpriteRenderer>().enabled=false;
        iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x",-5.79f,"y",2.06f,"time",2.7f, "easetype", iTween.EaseType.linear,"islocal", true));
        yield return new WaitForSeconds(2.7f);
        GameObject.Find("dig_off").GetComponent<tk2dButton>().enabled=true;
        GameObject.Find("dig_G").GetComponent<SpriteRenderer>().enabled=true;
    }

    /// <summary>
    /// One dig pass per tap. The button is switched off before the first yield, so a second tap
    /// arriving during the 0.1 s delay is not counted.
    /// </summary>
    IEnumerator Digging_Machine_Btn()
    {
        // Incremented before any wait, so the branches below see this tap's number: the first tap
        // sees 1 and the second sees 2.
        dig=dig+1;
        // Disabling the button here, before any wait, keeps a tap from starting a second
        // overlapping pass while this one is still running.
        GameObject.Find("dig_off").GetComponent<tk2dButton>().enabled=false;
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        // dig_G and dig_on are swapped as a pair: dig_on shows while a pass runs, and dig_G shows
        // while the button can be tapped. The first pass swaps them back at its end.
        GameObject.Find("dig_G").GetComponent<SpriteRenderer>().enabled=false;
        GameObject.Find("dig_on").GetComponent<SpriteRenderer>().enabled=true;
        // First pass: five holes, mud (1) to (5), at local x -5.79, -5.319, -4.6, -4.03 and -3.41,
        // each dug by lowering the machine from y 2.06 to 1.16. Counting its waits, the pass takes
        // 26.9 s: 0.2 s of lead-in, 4.7 s for the first hole (the machine is already above it),
        // and 5.5 s for each of the other four, including the 0.1 s sound gap.
        if(dig==1)
        {
         yield return new WaitForSeconds(0.1f);
         // digs plays through each hole and is stopped, then restarted 0.1 s later, between holes,
         // so its clip starts over for every hole.
         GameObject.Find("digs").GetComponent<AudioSource>().Play();
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -5.79f, "y",1.16f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(0.7f); 
         // front tilts to -50 degrees about x over 3.2 s while the mud patch grows to full y scale
         // over 2.7 s. Waiting the longer 3.2 s means the patch is complete 0.5 s before the tilt
         // ends.
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", -50f, "time", 3.2f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         iTween.ScaleTo(GameObject.Find("mud (1)"), iTween.Hash("y", 1f,"time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(3.2f);
         // Returns front to 0 degrees in 0.1 s so it is level again before the machine lifts.
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.1f);
         // Lifts back to y 2.06 before moving sideways. Each later hole repeats the same cycle at
         // its own x: move over, lower, tilt with the mud growing, reset the tilt, lift.
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -5.79f, "y", 2.06f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.7f);
         GameObject.Find("digs").GetComponent<AudioSource>().Stop();
         yield return new WaitForSeconds(0.1f);
         GameObject.Find("digs").GetComponent<AudioSource>().Play();
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -5.319f, "y",2.06f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(0.7f);
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -5.319f, "y",1.16f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(0.7f); 
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", -50f, "time", 3.2f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         iTween.ScaleTo(GameObject.Find("mud (2)"), iTween.Hash("y", 1f,"time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(3.2f);
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.1f);
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -5.319f, "y", 2.06f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.7f);
         GameObject.Find("digs").GetComponent<AudioSource>().Stop();
         yield return new WaitForSeconds(0.1f);
         GameObject.Find("digs").GetComponent<AudioSource>().Play();
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -4.6f, "y",2.06f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(0.7f);
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -4.6f, "y",1.16f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(0.7f); 
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", -50f, "time", 3.2f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         iTween.ScaleTo(GameObject.Find("mud (3)"), iTween.Hash("y", 1f,"time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(3.2f);
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.1f);
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -4.6f, "y", 2.06f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.7f);
         GameObject.Find("digs").GetComponent<AudioSource>().Stop();
         yield return new WaitForSeconds(0.1f);
         GameObject.Find("digs").GetComponent<AudioSource>().Play();
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -4.03f, "y",2.06f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(0.7f);
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -4.03f, "y",1.16f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(0.7f); 
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", -50f, "time", 3.2f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         iTween.ScaleTo(GameObject.Find("mud (4)"), iTween.Hash("y", 1f,"time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(3.2f);
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.1f);
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -4.03f, "y", 2.06f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.7f);
         GameObject.Find("digs").GetComponent<AudioSource>().Stop();
         yield return new WaitForSeconds(0.1f);
         GameObject.Find("digs").GetComponent<AudioSource>().Play();
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -3.41f, "y",2.06f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(0.7f);
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -3.41f, "y",1.16f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(0.7f); 
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", -50f, "time", 3.2f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         iTween.ScaleTo(GameObject.Find("mud (5)"), iTween.Hash("y", 1f,"time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(3.2f);
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.1f);
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -3.41f, "y", 2.06f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.7f);
         GameObject.Find("digs").GetComponent<AudioSource>().Stop();
         // Only the end of the first pass enables dig_off again, and that is what lets a second
         // tap reach the dig==2 branch.
         GameObject.Find("dig_off").GetComponent<tk2dButton>().enabled=true;
         GameObject.Find("dig_G").GetComponent<SpriteRenderer>().enabled=true;
	    GameObject.Find("dig_on").GetComponent<SpriteRenderer>().enabled=false;
        }

        // Second pass: one more hole at x -2.88 in the same row, then three holes, mud (7) to (9),
        // stacked at x -4.12 with y 1.44, 2.04 and 2.56. It has no leading 0.1 s wait, so digs
        // starts right after the click. dig_off is not enabled again here, which makes this the
        // last dig pass.
        if(dig==2)
        {
         GameObject.Find("digs").GetComponent<AudioSource>().Play();
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -2.88f, "y",2.06f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(0.7f);
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -2.88f, "y",1.16f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(0.7f); 
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", -50f, "time", 3.2f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         iTween.ScaleTo(GameObject.Find("mud (6)"), iTween.Hash("y", 1f,"time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(3.2f);
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.1f);
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -2.88f, "y", 2.06f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.7f);
         GameObject.Find("digs").GetComponent<AudioSource>().Stop();
         yield return new WaitForSeconds(0.1f);
         GameObject.Find("digs").GetComponent<AudioSource>().Play();
         // One 0.7 s move carries the machine diagonally from (-2.88, 2.06) down to (-4.12, 1.44),
         // with no lift first.
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -4.12f, "y",1.44f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(0.7f);
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", -50f, "time", 3.2f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         iTween.ScaleTo(GameObject.Find("mud (7)"), iTween.Hash("y", 1f,"time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(3.2f);
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.1f);
         GameObject.Find("digs").GetComponent<AudioSource>().Stop();
         yield return new WaitForSeconds(0.1f);
         GameObject.Find("digs").GetComponent<AudioSource>().Play();
         // Each stacked hole is reached by a single upward move from the previous one, from 1.44
         // to 2.04 and then from 2.04 to 2.56, with no separate lower or lift.
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -4.12f, "y",2.04f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(0.7f);
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", -50f, "time", 3.2f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         iTween.ScaleTo(GameObject.Find("mud (8)"), iTween.Hash("y", 1f,"time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(3.2f);
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.1f);
         GameObject.Find("digs").GetComponent<AudioSource>().Stop();
         yield return new WaitForSeconds(0.1f);
         GameObject.Find("digs").GetComponent<AudioSource>().Play();
         iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", -4.12f, "y",2.56f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(0.7f);
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", -50f, "time", 3.2f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         iTween.ScaleTo(GameObject.Find("mud (9)"), iTween.Hash("y", 1f,"time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(3.2f);
         iTween.RotateTo(GameObject.Find("front"), iTween.Hash("x", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
         yield return new WaitForSeconds(0.1f);
         GameObject.Find("digs").GetComponent<AudioSource>().Stop();
	    // Showing Pipe_G and enabling Pipe_Btn hands control to Pipe_Machine.
	    GameObject.Find("Pipe_G").GetComponent<SpriteRenderer>().enabled=true;
         GameObject.Find("Pipe_Btn").GetComponent<tk2dButton>().enabled=true;
          // The exit move to (17.06, 2.7) is started but not awaited. The coroutine ends at once,
          // so the pipe button is already live while the digging machine is still driving off over
          // 2.7 s.
          iTween.MoveTo(GameObject.Find("Digging_Machine"), iTween.Hash("x", 17.06f, "y", 2.7f, "time", 2.7f,"easetype", iTween.EaseType.linear,"islocal", true));
        }  
    }

    /// <summary>
    /// Each tap brings one pipe machine in, swaps a pipe sprite for its placed version, turns two
    /// side pieces, and drives the machine out to x -14.24 along its own row. One tap takes 7.3 s
    /// (0.1 + 0.1 + 2.7 + 1.7 + 2.7). Taps 1 to 5 use Pipe_Machine (1), Pipe_Machine, Pipe_Machine
    /// (2), Pipe_Machine (3) and Pipe_Machine (4), and the side pieces and pipe sprites use the
    /// matching suffixes.
    /// </summary>
    IEnumerator Pipe_Machine()
    {
        // Counted before the button is disabled and before any wait, so each branch sees this
        // tap's number.
        pipe=pipe+1;
         GameObject.Find("Pipe_Btn").GetComponent<tk2dButton>().enabled=false;
         yield return new WaitForSeconds(0.1f);
	  GameObject.Find("clicks").GetComponent<AudioSource>().Play();
	  GameObject.Find("Pipe_G").GetComponent<SpriteRenderer>().enabled=false;
        if(pipe==1)
        {
         yield return new WaitForSeconds(0.1f);
         iTween.MoveTo(GameObject.Find("Pipe_Machine (1)"), iTween.Hash("x", -4.25f, "y",1.3f, "time",2.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(2.7f);
	   // The sprite swap happens only after the 2.7 s arrival wait, so the placed pipe appears as
	   // the machine reaches its spot.
	   GameObject.Find("pipe_in_machine_1").GetComponent<SpriteRenderer>().enabled=false;
      GameObject.Find("pipe_in_machine_1_paste").GetComponent<SpriteRenderer>().enabled=true;
	  // Only the first pipe also swaps the two 1st-link sprites for their placed versions.
	  GameObject.Find("1st-link-1").GetComponent<SpriteRenderer>().enabled=false;
      GameObject.Find("1st-link_paste").GetComponent<SpriteRenderer>().enabled=true;
	  GameObject.Find("1st-link_2").GetComponent<SpriteRenderer>().enabled=false;
      GameObject.Find("1st-link_paste_2").GetComponent<SpriteRenderer>().enabled=true;
         // The side pieces turn to -7 and -3 degrees about z over 1.7 s while stamps plays, and
         // the exit move waits that 1.7 s so they finish first.
         iTween.RotateTo(GameObject.Find("left-side1"), iTween.Hash("z", -7f, "time", 1.7f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         iTween.RotateTo(GameObject.Find("right-side1"), iTween.Hash("z", -3f, "time", 1.7f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         GameObject.Find("stamps").GetComponent<AudioSource>().Play();
         yield return new WaitForSeconds(1.7f);
         // Leaves along the same y it arrived on; -14.24 is the exit x shared by all five
         // machines.
         iTween.MoveTo(GameObject.Find("Pipe_Machine (1)"), iTween.Hash("x", -14.24f, "y",1.3f, "time",2.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(2.7f);
	   // The pipe button comes back only after the machine has left, so only one pipe pass runs at
	   // a time.
	   GameObject.Find("Pipe_G").GetComponent<SpriteRenderer>().enabled=true;
         GameObject.Find("Pipe_Btn").GetComponent<tk2dButton>().enabled=true;
        }

        if(pipe==2)
        {
         yield return new WaitForSeconds(0.1f);
         iTween.MoveTo(GameObject.Find("Pipe_Machine"), iTween.Hash("x",-6.184f ,"y",0.56f, "time",2.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(2.7f);
	   GameObject.Find("pipe_in_machine").GetComponent<SpriteRenderer>().enabled=false;
       GameObject.Find("pipe_in_machine_paste").GetComponent<SpriteRenderer>().enabled=true;
         iTween.RotateTo(GameObject.Find("left-side"), iTween.Hash("z", -7f, "time", 1.7f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         iTween.RotateTo(GameObject.Find("right-side"), iTween.Hash("z", -3f, "time", 1.7f, "easetype", iTween.EaseType.linear, "islocal", true)); 
        GameObject.Find("stamps").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1.7f);
        iTween.MoveTo(GameObject.Find("Pipe_Machine"), iTween.Hash("x",-14.24f ,"y",0.56f,"time",2.7f, "easetype", iTween.EaseType.linear,"islocal", true));
        yield return new WaitForSeconds(2.7f);
	  GameObject.Find("Pipe_G").GetComponent<SpriteRenderer>().enabled=true;
         GameObject.Find("Pipe_Btn").GetComponent<tk2dButton>().enabled=true;
        }

        if(pipe==3)
        {
         yield return new WaitForSeconds(0.1f);
         iTween.MoveTo(GameObject.Find("Pipe_Machine (2)"), iTween.Hash("x", -2.38f, "y",0.56f, "time",2.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(2.7f);
	  GameObject.Find("pipe_in_machine_2").GetComponent<SpriteRenderer>().enabled=false;
      GameObject.Find("pipe_in_machine_2_paste").GetComponent<SpriteRenderer>().enabled=true;
         iTween.RotateTo(GameObject.Find("left-side2"), iTween.Hash("z", -7f, "time", 1.7f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         iTween.RotateTo(GameObject.Find("right-side2"), iTween.Hash("z", -3f, "time", 1.7f, "easetype", iTween.EaseType.linear, "islocal", true)); 
        GameObject.Find("stamps").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1.7f);
        iTween.MoveTo(GameObject.Find("Pipe_Machine (2)"), iTween.Hash("x", -14.24f, "y",0.56f, "time",2.7f, "easetype", iTween.EaseType.linear,"islocal", true));
        yield return new WaitForSeconds(2.7f);
	  GameObject.Find("Pipe_G").GetComponent<SpriteRenderer>().enabled=true;
         GameObject.Find("Pipe_Btn").GetComponent<tk2dButton>().enabled=true;
        }

        if(pipe==4)
        {
         yield return new WaitForSeconds(0.1f);
         iTween.MoveTo(GameObject.Find("Pipe_Machine (3)"), iTween.Hash("x",-6.08f ,"y",1.94f, "time",2.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(2.7f);
	  GameObject.Find("pipe_in_machine_3").GetComponent<SpriteRenderer>().enabled=false;
      GameObject.Find("pipe_in_machine_3_paste").GetComponent<SpriteRenderer>().enabled=true;
         iTween.RotateTo(GameObject.Find("left-side3"), iTween.Hash("z", -7f, "time", 1.7f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         iTween.RotateTo(GameObject.Find("right-side3"), iTween.Hash("z", -3f, "time", 1.7f, "easetype", iTween.EaseType.linear, "islocal", true)); 
        GameObject.Find("stamps").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1.7f);
        iTween.MoveTo(GameObject.Find("Pipe_Machine (3)"), iTween.Hash("x",-14.24f ,"y",1.94f, "time",2.7f, "easetype", iTween.EaseType.linear,"islocal", true));
        yield return new WaitForSeconds(2.7f);
	  GameObject.Find("Pipe_G").GetComponent<SpriteRenderer>().enabled=true;
         GameObject.Find("Pipe_Btn").GetComponent<tk2dButton>().enabled=true;
        }

       // Fifth and final pipe. This branch never re-enables Pipe_Btn, so pipe stops at 5.
       if(pipe==5)
        {
         yield return new WaitForSeconds(0.1f);
         iTween.MoveTo(GameObject.Find("Pipe_Machine (4)"), iTween.Hash("x", -2.35f, "y",1.92f, "time",2.7f, "easetype", iTween.EaseType.linear,"islocal", true));
         yield return new WaitForSeconds(2.7f);
	  GameObject.Find("pipe_in_machine_4").GetComponent<SpriteRenderer>().enabled=false;
      GameObject.Find("pipe_in_machine_4_paste").GetComponent<SpriteRenderer>().enabled=true;
         iTween.RotateTo(GameObject.Find("left-side4"), iTween.Hash("z", -7f, "time", 1.7f, "easetype", iTween.EaseType.linear, "islocal", true)); 
         iTween.RotateTo(GameObject.Find("right-side4"), iTween.Hash("z", -3f, "time", 1.7f, "easetype", iTween.EaseType.linear, "islocal", true)); 
        GameObject.Find("stamps").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1.7f);
        iTween.MoveTo(GameObject.Find("Pipe_Machine (4)"), iTween.Hash("x",-14.24f ,"y",1.92f,"time",2.7f, "easetype", iTween.EaseType.linear,"islocal", true));
        yield return new WaitForSeconds(2.7f);
        // After the last machine has left, Button slides to y -10 over 0.7 s while Next slides to
        // (-0.07, -2.31) over 2.7 s. Both start together, and the coroutine ends without waiting
        // for either.
        iTween.MoveTo(GameObject.Find("Button"), iTween.Hash("x",0f ,"y",-10f, "time",0.7f, "easetype", iTween.EaseType.linear,"islocal", true));
        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x",-0.07f ,"y",-2.31f, "time",2.7f, "easetype", iTween.EaseType.linear,"islocal", true));
        }
    }

    /// <summary>
    /// Public so it can be wired to the Next control directly. It plays the click and switches to
    /// LoadingScene.
    /// </summary>
    public void Next_Btn()
    {
	  GameObject.Find("clicks").GetComponent<AudioSource>().Play();
	  UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
        // Setting the static after LoadScene still takes effect, because LoadScene completes in
        // the following frame. SceneNumber is therefore already 8 before any object in the new
        // scene runs.
        LoadingScene.SceneNumber=8;
    }
}
