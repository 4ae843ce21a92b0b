/*
 * Runs a road-building scene as a fixed chain of button steps, where each coroutine plays one
 * vehicle move and then enables the button for the next step. The order is stone truck center,
 * right and left, then the cement truck, the layer truck and the green machine in the same three
 * steps, ending with the Next object sliding into view. Every step first disables its own
 * tk2dButton and hides its _G sprite, and no later step turns that button back on, so each button
 * works once and the chain only moves forward. The Tyre_* coroutines start and stop the shared
 * "trucks" sound and the wheel spins around each drive, and Next_Btn hands over to the loading
 * scene.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// All state lives in the scene objects, each looked up by name with GameObject.Find every time it
/// is used. Renaming any object in the scene breaks the step that uses it with a null reference.
/// </summary>
public class Scene_9_Road_Construction : MonoBehaviour
{
	void Start ()
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomLeft);
		// Setting the aspect overrides the one Unity derives from the screen, so the view keeps a
		// fixed 3:2 ratio on any device.
		Camera.main.aspect = 1.5f;
		// The stone wobbles on its local z axis before any button is pressed. With pingPong
		// looping the shake never ends on its own.
		iTween.ShakeRotation(GameObject.Find("stone (1)"), iTween.Hash("z",2f,"time",1.2f, "easetype", iTween.EaseType.linear, "islocal", true,"looptype", iTween.LoopType.pingPong));
	}

	void Update()
	{
		// Escape goes back by build index: if this scene sits at index 9, index 8 is loaded.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}

	/// <summary>
	/// Center step for the stone truck, taking 0.1 + 1.5 = 1.6 s before the right button is usable.
	/// The truck drives a short way onto the road while the background stays still.
	/// </summary>
	IEnumerator Stone_Layer_Center_Button ()
	{
		// Each step switches its button off at once, then waits 0.1 s before playing the click. A
		// second tap inside that window finds the button off.
		GameObject.Find ("Stone_truck_center_button").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Stone_truck_center_button_G").GetComponent<SpriteRenderer> ().enabled = false;
		StartCoroutine (Tyre_Stone ());
		// The move takes 1.5 s and the wait below is also 1.5 s. The wheels are therefore stopped,
		// and the next button shown, just as the truck arrives.
		iTween.MoveTo(GameObject.Find("Truck_Stones"),iTween.Hash("x",-14.1f,"y",-0.52f,"time",1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		StartCoroutine (Tyre_Stone_Stop ());
		// The right button and its _G sprite are turned on together, so the visible hint and the
		// working button stay in step.
		GameObject.Find ("Stone_truck_right_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Stone_truck_right_button_G").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Right step for the stone truck. The background slides left while the truck moves right, both
	/// over 6.7 s, so the truck appears to travel along the road. Stones spill from it through the
	/// particle system and the moving stone (1).
	/// </summary>
	IEnumerator Stone_Layer_Right_Button ()
	{
		GameObject.Find ("Stone_truck_right_button").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Stone_truck_right_button_G").GetComponent<SpriteRenderer> ().enabled = false;
		// This is the only step that turns on a collider, here on the stone truck, just before the
		// stones start falling.
		GameObject.Find ("Truck_Stones").GetComponent<BoxCollider> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Tyre_Stone ());
		GameObject.Find ("stone_p").GetComponent<ParticleSystem> ().Play ();
		// Right steps move BackGround to x = -18.67 and left steps move it back to 0, so the scene
		// scrolls one screen width and returns each time.
		iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x", -18.67f, "y", 0f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Truck_Stones"), iTween.Hash ("x", -5.8f, "y", -0.52f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		// With LoopType.loop the stone restarts from its start point every 1.2 s, so it drops over
		// and over while the truck drives. A second shake is added on top of the one from Start.
		iTween.MoveTo(GameObject.Find("stone (1)"),iTween.Hash("x",1.87f,"y",-0.64f,"time",1.2f, "easetype", iTween.EaseType.linear, "islocal", true,"looptype", iTween.LoopType.loop));
		iTween.ShakeRotation(GameObject.Find("stone (1)"), iTween.Hash("z",2f,"time",1.2f, "easetype", iTween.EaseType.linear, "islocal", true,"looptype", iTween.LoopType.pingPong));
		// The wait matches the 6.7 s moves above, so the left button appears only when the scroll
		// has ended.
		yield return new WaitForSeconds (6.7f);
		StartCoroutine (Tyre_Stone_Stop ());
		GameObject.Find ("Stone_truck_left_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Stone_truck_left_button_G").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Left step for the stone truck, taking 0.1 + 0.1 + 6.7 + 2.7 + 2.9 = 12.5 s in all. The
	/// background scrolls back while the truck returns, and then the truck drives off to x =
	/// -25.69. After that the stone panel slides down and the cement panel slides up into the same
	/// place.
	/// </summary>
	IEnumerator Stone_Layer_Left_Button ()
	{
		GameObject.Find ("Stone_truck_left_button").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Stone_truck_left_button_G").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Tyre_Stone ());
		iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x", 0f, "y", 0f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Truck_Stones"), iTween.Hash ("x", -14.17f, "y", -0.52f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (6.7f);
		// This exit move starts only after the 6.7 s return has ended, so two MoveTo tweens never
		// run on the truck at once.
		iTween.MoveTo (GameObject.Find ("Truck_Stones"), iTween.Hash ("x", -25.69f, "y", -0.52f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2.7f);
		// The buttons are grouped under panel objects, swapped by position: the old panel goes to
		// y = -5.6 and the new one to y = -1.69, both at x = -6.3. The wheels stop at the same
		// moment the panels start moving.
		iTween.MoveTo (GameObject.Find ("TruckStone_Button"), iTween.Hash ("x", -6.3f, "y", -5.6f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("TruckCement_Button"), iTween.Hash ("x", -6.3f, "y", -1.69f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		StartCoroutine (Tyre_Stone_Stop ());
		// The wait runs 0.2 s past the 2.7 s panel slide, so the cement center button becomes
		// active only once its panel is in place.
		yield return new WaitForSeconds (2.9f);
		GameObject.Find ("Cement_truck_center_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Cement_truck_center_button_G").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Center step for the cement truck, the same pattern as the stone center step with the cement
	/// wheels and a 1.5 s drive.
	/// </summary>
	IEnumerator Cement_Layer_Center_Button ()
	{
		GameObject.Find ("Cement_truck_center_button").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Cement_truck_center_button_G").GetComponent<SpriteRenderer> ().enabled = false;
		StartCoroutine (Tyre_Cement ());
		iTween.MoveTo(GameObject.Find("Cement_Truck"),iTween.Hash("x",-10.3f,"y",-1.05f,"time",1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		StartCoroutine (Tyre_Cement_Stop ());
		GameObject.Find ("Cement_truck_right_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Cement_truck_right_button_G").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Right step for the cement truck. It matches the stone right step but spills nothing; instead
	/// the Road_Layer_2 strip grows along x over the same 6.7 s as the scroll.
	/// </summary>
	IEnumerator Cement_Layer_Right_Button ()
	{
		GameObject.Find ("Cement_truck_right_button").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Cement_truck_right_button_G").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Tyre_Cement ());
		iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x", -18.67f, "y", 0f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Cement_Truck"), iTween.Hash ("x", -0.9f, "y", -1.05f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		// ScaleTo with only x widens the strip without changing its height. The target is local
		// scale 2.987679 along x.
		iTween.ScaleTo (GameObject.Find ("Road_Layer_2"), iTween.Hash ("x",2.987679f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (6.7f);
		StartCoroutine (Tyre_Cement_Stop ());
		GameObject.Find ("Cement_truck_left_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Cement_truck_left_button_G").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Left step for the cement truck, with the same timing as the stone left step, 12.5 s in
	/// total. A second strip, Road_Layer_2a, grows during the return, and afterwards the cement
	/// panel makes way for the layer truck panel.
	/// </summary>
	IEnumerator Cement_Layer_Left_Button ()
	{
		GameObject.Find ("Cement_truck_left_button").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Cement_truck_left_button_G").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Tyre_Cement ());
		iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x", 0f, "y", 0f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Cement_Truck"), iTween.Hash ("x", -10.3f, "y", -1.05f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		// The strip grows while the truck returns, so the road appears to form behind it in both
		// directions.
		iTween.ScaleTo (GameObject.Find ("Road_Layer_2a"), iTween.Hash ("x", 0.98f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (6.7f);
		iTween.MoveTo (GameObject.Find ("Cement_Truck"), iTween.Hash ("x", -21.79f, "y", -0.93f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2.7f);
		// The cement panel leaves the place that the stone left step gave it, and the layer panel
		// takes that place at y = -1.69.
		iTween.MoveTo (GameObject.Find ("TruckCement_Button"), iTween.Hash ("x", -6.3f, "y", -5.6f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("TruckLayer_Button"), iTween.Hash ("x", -6.3f, "y", -1.69f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		StartCoroutine (Tyre_Cement_Stop ());
		yield return new WaitForSeconds (2.9f);
		GameObject.Find ("Layer_truck_center_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Layer_truck_center_button_G").GetComponent<SpriteRenderer> ().enabled = true;
	}
	/// <summary>
	/// Center step for the layer truck, driving it to x = -11.79 in 1.5 s with the two layer wheels
	/// spinning.
	/// </summary>
	IEnumerator Truck_Layer_Center_Button ()
	{
		GameObject.Find ("Layer_truck_center_button").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Layer_truck_center_button_G").GetComponent<SpriteRenderer> ().enabled = false;
		StartCoroutine (Tyre_Layer ());
		iTween.MoveTo(GameObject.Find("Truck_layer"),iTween.Hash("x",-11.79f,"y",-0.93f,"time",1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		StartCoroutine (Tyre_Layer_Stop ());
		GameObject.Find ("Layer_truck_right_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Layer_truck_right_button_G").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Right step for the layer truck, scrolling the background out while Road_Layer_3 widens to
	/// local x scale 0.97 over 6.7 s.
	/// </summary>
	IEnumerator Truck_Layer_Right_Button ()
	{
		GameObject.Find ("Layer_truck_right_button").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Layer_truck_right_button_G").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Tyre_Layer ());
		iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x", -18.67f, "y", 0f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Truck_layer"), iTween.Hash ("x", -2.36f, "y", -0.93f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("Road_Layer_3"), iTween.Hash ("x", 0.97f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (6.7f);
		StartCoroutine (Tyre_Layer_Stop ());
		GameObject.Find ("Layer_truck_left_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Layer_truck_left_button_G").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Left step for the layer truck, the last one to swap panels. The background returns while
	/// Road_Layer_4 widens, then the truck leaves to x = -18.79, and the layer panel gives its
	/// place to the green machine panel.
	/// </summary>
	IEnumerator Truck_Layer_Left_Button ()
	{
		GameObject.Find ("Layer_truck_left_button").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Layer_truck_left_button_G").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Tyre_Layer ());
		iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x", 0f, "y", 0f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Truck_layer"), iTween.Hash ("x", -11.79f, "y", -0.93f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		// Road_Layer_4 reaches the same x scale of 0.97 as Road_Layer_3 in the right step.
		iTween.ScaleTo (GameObject.Find ("Road_Layer_4"), iTween.Hash ("x", 0.97f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (6.7f);
		iTween.MoveTo (GameObject.Find ("Truck_layer"), iTween.Hash ("x", -18.79f, "y", -0.93f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2.7f);
		iTween.MoveTo (GameObject.Find ("TruckLayer_Button"), iTween.Hash ("x", -6.3f, "y", -5.6f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("TruckGreen_Button"), iTween.Hash ("x", -6.3f, "y", -1.69f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		StartCoroutine (Tyre_Layer_Stop ());
		// Like the other left steps, this waits 2.9 s, past the 2.7 s slide, before the green
		// center button is enabled.
		yield return new WaitForSeconds (2.9f);
		GameObject.Find ("Green_truck_center_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Green_truck_center_button_G").GetComponent<SpriteRenderer> ().enabled = true;
	}
	/// <summary>
	/// Center step for the green machine, driving it to x = -14.23 in 1.5 s and then enabling its
	/// right button.
	/// </summary>
	IEnumerator Green_Layer_Center_Button ()
	{
		GameObject.Find ("Green_truck_center_button").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Green_truck_center_button_G").GetComponent<SpriteRenderer> ().enabled = false;
		StartCoroutine (Tyre_Green ());
		iTween.MoveTo(GameObject.Find("Green_Machine"),iTween.Hash("x",-14.23f,"y",-1.3f,"time",1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (1.5f);
		StartCoroutine (Tyre_Green_Stop ());
		GameObject.Find ("Green_truck_right_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Green_truck_right_button_G").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Right step for the green machine. Two front road strips widen together to local x scale 1.5
	/// while the background scrolls out over 6.7 s.
	/// </summary>
	IEnumerator Green_Layer_Right_Button ()
	{
		GameObject.Find ("Green_truck_right_button").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Green_truck_right_button_G").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Tyre_Green ());
		iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x",-18.67f, "y", 0f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Green_Machine"), iTween.Hash ("x", -5.14f, "y", -1.3f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		// Both front strips get the same target and time, so they grow side by side and finish
		// together.
		iTween.ScaleTo (GameObject.Find ("Road_Layer_Front_1"), iTween.Hash ("x", 1.5f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("Road_Layer_Front_2"), iTween.Hash ("x", 1.5f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (6.7f);
		StartCoroutine (Tyre_Green_Stop ());
		GameObject.Find ("Green_truck_left_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Green_truck_left_button_G").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Final left step. It runs the return scroll, the Road_Layer_Center growth and the exit like
	/// the other left steps, but it enables no button afterwards. Instead the green panel slides
	/// away and the Next object slides in.
	/// </summary>
	IEnumerator Green_Layer_Left_Button ()
	{
		GameObject.Find ("Green_truck_left_button").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find("clicks").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Green_truck_left_button_G").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Tyre_Green ());
		iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x", 0f, "y", 0f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Green_Machine"), iTween.Hash ("x", -14.23f, "y", -1.3f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (GameObject.Find ("Road_Layer_Center"), iTween.Hash ("x", 1f, "time", 6.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (6.7f);
		// The machine exits over 2.7 s, and the wait below lets that move end before the panel and
		// Next begin moving.
		iTween.MoveTo (GameObject.Find ("Green_Machine"), iTween.Hash ("x", -20.79f, "y", -0.93f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		yield return new WaitForSeconds (2.7f);
		iTween.MoveTo (GameObject.Find ("TruckGreen_Button"), iTween.Hash ("x", -6.3f, "y", -5.6f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		StartCoroutine (Tyre_Green_Stop ());
		// Next moves at the same time as the green panel leaves. From here only Next_Btn can move
		// the player on.
		iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x", -6.1f, "y", -1.65f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
	}

	//Road Stone

	public IEnumerator Tyre_Stone()
	{
		// Every Tyre_* start coroutine waits 0.1 s, plays the shared "trucks" sound, then spins
		// each named wheel at speed 200 on its local axes. The spin is not tied to the vehicle's
		// move time, so each drive ends by starting the matching Stop coroutine.
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("trucks").GetComponent<AudioSource> ().Play ();
		iTween.RotateBy (GameObject.Find ("tyre_s (1)"),iTween.Hash("z",-360f,"y",-2.31f,"speed",200f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy (GameObject.Find ("tyre_s (2)"),iTween.Hash("z",-360f,"y",-2.31f,"speed",200f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy (GameObject.Find ("tyre_s (3)"),iTween.Hash("z",-360f,"y",-2.31f,"speed",200f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy (GameObject.Find ("tyre_s (4)"),iTween.Hash("z",-360f,"y",-2.31f,"speed",200f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	/// <summary>
	/// Also waits 0.1 s, which keeps the stop after the start when both are started in the same
	/// frame. iTween.Stop on each wheel ends every tween on it, and the sound is stopped for all
	/// vehicles, since they share one AudioSource.
	/// </summary>
	public IEnumerator Tyre_Stone_Stop()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("trucks").GetComponent<AudioSource> ().Stop ();
		iTween.Stop (GameObject.Find ("tyre_s (1)"));
		iTween.Stop (GameObject.Find ("tyre_s (2)"));
		iTween.Stop (GameObject.Find ("tyre_s (3)"));
		iTween.Stop (GameObject.Find ("tyre_s (4)"));
	}
	//Layer

	public IEnumerator Tyre_Layer()
	{
		// Spins the two layer truck wheels, in the same way as the stone truck start.
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("trucks").GetComponent<AudioSource> ().Play ();
		iTween.RotateBy (GameObject.Find ("tyre_l_1"),iTween.Hash("z",-360f,"y",-2.31f,"speed",200f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy (GameObject.Find ("tyre_l_2"),iTween.Hash("z",-360f,"y",-2.31f,"speed",200f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	/// <summary>
	/// Stops the layer truck wheels and the shared truck sound after 0.1 s.
	/// </summary>
	public IEnumerator Tyre_Layer_Stop()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("trucks").GetComponent<AudioSource> ().Stop ();
		iTween.Stop (GameObject.Find ("tyre_l_1"));
		iTween.Stop (GameObject.Find ("tyre_l_2"));
	}
	//Cement

	public IEnumerator Tyre_Cement()
	{
		// The cement truck has five wheels, and each gets the same spin.
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("trucks").GetComponent<AudioSource> ().Play ();
		iTween.RotateBy (GameObject.Find ("tyre_c_1"),iTween.Hash("z",-360f,"y",-2.31f,"speed",200f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy (GameObject.Find ("tyre_c_2"),iTween.Hash("z",-360f,"y",-2.31f,"speed",200f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy (GameObject.Find ("tyre_c_3"),iTween.Hash("z",-360f,"y",-2.31f,"speed",200f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy (GameObject.Find ("tyre_c_4"),iTween.Hash("z",-360f,"y",-2.31f,"speed",200f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy (GameObject.Find ("tyre_c_5"),iTween.Hash("z",-360f,"y",-2.31f,"speed",200f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	/// <summary>
	/// All five wheels listed in Tyre_Cement are stopped here. A wheel added to one list must also
	/// be added to the other, or it keeps spinning.
	/// </summary>
	public IEnumerator Tyre_Cement_Stop()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("trucks").GetComponent<AudioSource> ().Stop ();
		iTween.Stop (GameObject.Find ("tyre_c_1"));
		iTween.Stop (GameObject.Find ("tyre_c_2"));
		iTween.Stop (GameObject.Find ("tyre_c_3"));
		iTween.Stop (GameObject.Find ("tyre_c_4"));
		iTween.Stop (GameObject.Find ("tyre_c_5"));
	}

	//Green

	public IEnumerator Tyre_Green()
	{
		// Spins the two green machine wheels and starts the truck sound.
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("trucks").GetComponent<AudioSource> ().Play ();
		iTween.RotateBy (GameObject.Find ("tyre_G_1"),iTween.Hash("z",-360f,"y",-2.31f,"speed",200f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy (GameObject.Find ("tyre_G_2"),iTween.Hash("z",-360f,"y",-2.31f,"speed",200f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	/// <summary>
	/// Stops both green machine wheels and the shared sound after the usual 0.1 s delay.
	/// </summary>
	public IEnumerator Tyre_Green_Stop()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("trucks").GetComponent<AudioSource> ().Stop ();
		iTween.Stop (GameObject.Find ("tyre_G_1"));
		iTween.Stop (GameObject.Find ("tyre_G_2"));
	}

	/// <summary>
	/// Plays the click, then asks for the loading scene. The number 10 is stored in the static
	/// LoadingScene.SceneNumber for that scene to read.
	/// </summary>
	public void Next_Btn()
	{
		GameObject.Find("clicks").GetComponent<AudioSource> ().Play ();
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
		// The assignment comes after LoadScene, yet it is still in place before the new scene's
		// scripts run, because a non-async LoadScene finishes on the next frame.
		LoadingScene.SceneNumber = 10;
	}
}
