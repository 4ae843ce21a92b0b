/*
 * Drives the title scene. Start shows a banner, fixes the camera to a 3:2 aspect and runs
 * Start_Action, which animates the title, Button, three looping clouds and the bus, then turns the
 * bus door. The public methods are button handlers: each plays the clicks sound, then either opens
 * a store page or moves to the loading scene with scene number 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Main: MonoBehaviour {

	// Use this for initialization
	void Start () {
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TopLeft);
		{
			// 3.0f / 2.0f is 1.5, so the view keeps a width of 1.5 times its height on any screen.
			Camera.main.aspect = 3.0f / 2.0f;
		}
		StartCoroutine (Start_Action ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator Start_Action(){

		yield return new WaitForSeconds (0.1f);

		iTween.MoveTo (GameObject.Find ("title-1"), iTween.Hash ("x", -2.91f, "y", 0.7f, "time", 2.7f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));

		iTween.MoveTo (GameObject.Find ("Button"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.6f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));

		// With LoopType.loop, each cloud snaps back to its start and moves to x 6 again. The times
		// of 4.7, 5.7 and 6.7 s give three different speeds over the same path.
		iTween.MoveTo (GameObject.Find ("cloud"), iTween.Hash ("x", 6f, "time", 4.7f, "easetype", iTween.EaseType.linear ,"islocal" , true, "looptype", iTween.LoopType.loop));
		
		iTween.MoveTo (GameObject.Find ("cloud1"), iTween.Hash ("x", 6f, "time", 5.7f, "easetype", iTween.EaseType.linear ,"islocal" , true, "looptype", iTween.LoopType.loop));

		iTween.MoveTo (GameObject.Find ("cloud2"), iTween.Hash ("x", 6f, "time", 6.7f, "easetype", iTween.EaseType.linear ,"islocal" , true, "looptype", iTween.LoopType.loop));
		
		iTween.MoveTo (GameObject.Find ("Bus"), iTween.Hash ("x", 1.51f, "y", -0.65f, "time", 2.7f, "easetype", iTween.EaseType.easeOutBounce, "islocal" , true));
		
		// The door turns only after the 2.7 s bus move has finished.
		yield return new WaitForSeconds (2.7f);
		
		iTween.RotateTo (GameObject.Find ("bus_door"), iTween.Hash ("y", 90f, "time", 2.7f, "easetype", iTween.EaseType.linear ,"islocal" , true));
		
		}
	public void Rate_Us()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.househelper");
	}
	public void More_Games()
	{
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleStudio");
	}
	public void Next_Btn ()
	{
		//Next
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		SceneManager.LoadScene("LoadingScene");
		// LoadScene completes at the end of the frame, so this value is set before the loading
		// scene starts.
		LoadingScene.SceneNumber=1;
	}

}
