/*
 * Runs the first driving scene. Start shows a banner, sets a 3:2 camera aspect and runs
 * Start_Action, which spins the tyres and scrolls the background left and then back while the two
 * car groups loop. The Next button slides in at the end. Escape loads the previous build index,
 * and Next_Btn moves to the loading scene with scene number 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene_1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TopRight);
		{
			Camera.main.aspect = 3.0f / 2.0f;
		}
		StartCoroutine (Start_Action ());
	}
	
	// Update is called once per frame
	void Update () {
	// Escape loads the scene one build index below the current one, through the legacy Application
	// API.
	if (Input.GetKeyDown(KeyCode.Escape))
		{
		Application.LoadLevel(Application.loadedLevel-1);
		}
	}
	IEnumerator Start_Action(){
		
		yield return new WaitForSeconds (0.1f);
		
		StartCoroutine (Tyre_Green ());

		// Car_Items_1 loops, so it snaps back and repeats its 7.2 s run while the background
		// moves.
		iTween.MoveTo (GameObject.Find ("Car_Items_1"), iTween.Hash ("x", -3.41f, "y", -1.11f, "time", 7.2f, "easetype", iTween.EaseType.linear ,"islocal" , true , "looptype" , iTween.LoopType.loop));
		
		iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x", -19.18f, "y", 0f, "time", 7.2f, "easetype", iTween.EaseType.linear ,"islocal" , true));

		yield return new WaitForSeconds (7.2f);

		// Both phases last 7.2 s. Next starts moving about 14.5 s after Start: 0.1 + 7.2 + 7.2.
		iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x", 0f, "y", 0f, "time", 7.2f, "easetype", iTween.EaseType.linear ,"islocal" , true));
		
		iTween.MoveTo (GameObject.Find ("Car_Items_2"), iTween.Hash ("x", -21.27f, "y", -0.7f, "time", 7.2f, "easetype", iTween.EaseType.linear ,"islocal" , true , "looptype" , iTween.LoopType.loop));

		yield return new WaitForSeconds (7.2f);

		iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x", -6f, "y", -1.5f, "time", 2.7f, "easetype", iTween.EaseType.linear ,"islocal" , true));

	
		}
	/// <summary>
	/// Plays the cars sound and starts all four tyres spinning. car_T_1 and car_T_2 turn with
	/// negative z, and car_T_3 and car_T_4 turn with positive z.
	/// </summary>
	public IEnumerator Tyre_Green() {
		yield return new WaitForSeconds (0.1f);
		
		GameObject.Find("cars").GetComponent<AudioSource>().Play();

		iTween.RotateBy(GameObject.Find("car_T_1"), iTween.Hash("z", -360f, "y", -2.31f , "speed", 200f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		iTween.RotateBy(GameObject.Find("car_T_2"), iTween.Hash("z", -360f, "y", -2.31f , "speed", 200f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.RotateBy(GameObject.Find("car_T_3"), iTween.Hash("z", 360f, "y", -2.31f , "speed", 200f, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.RotateBy(GameObject.Find("car_T_4"), iTween.Hash("z", 360f, "y", -2.31f , "speed", 200f, "easetype", iTween.EaseType.linear, "islocal", true));
		
	}

	/// <summary>
	/// Stops the cars sound and every iTween running on the four tyres, which undoes Tyre_Green.
	/// </summary>
	public IEnumerator Tyre_Green_Stop() {
		yield return new WaitForSeconds (0.1f);
		
		GameObject.Find("cars").GetComponent<AudioSource>().Stop();
		
		iTween.Stop(GameObject.Find("car_T_1"));
		
		iTween.Stop(GameObject.Find("car_T_2"));
		
		iTween.Stop(GameObject.Find("car_T_3"));
		
		iTween.Stop(GameObject.Find("car_T_4"));

		}

	public void Next_Btn ()
	{
		//Next
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		SceneManager.LoadScene("LoadingScene");
		// Set right after LoadScene, which takes effect at the end of the frame, so the loading
		// scene sees 2.
		LoadingScene.SceneNumber=2;
	}
}
