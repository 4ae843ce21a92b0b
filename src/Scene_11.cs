/*
 * Plays a timed car sequence: 0.1 s in, the tyres start spinning with the car sound while the
 * first car group loops across and the background scrolls left. The background then scrolls back
 * as a second car group loops, and the Next button slides in about 14.5 s after start.
 * Tyre_Green_Stop undoes Tyre_Green by stopping the same audio source and every tween on the four
 * tyres.
 */
using UnityEngine;
using System.Collections;


public class Scene_11 : MonoBehaviour {
	void Start () {
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
		// Fixes the main camera to a 3:2 width-to-height ratio whatever the device screen.
		Camera.main.aspect = 1.5f;
		StartCoroutine (Start_Action ());
	}

	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			// Goes back by build index, so the previous story scene must sit one slot earlier in
			// the build settings.
			Application.LoadLevel (Application.loadedLevel - 1);
		}
	}

	IEnumerator Start_Action(){
		yield return new WaitForSeconds (0.1f);
		StartCoroutine (Tyre_Green ());
		// The loop type restarts the move from its start position every 7.2 s, so the cars keep
		// cycling for as long as the scene runs.
		iTween.MoveTo(GameObject.Find("Car_Items_1"),iTween.Hash("x",-3.41f,"y",-1.11f,"time",7.2f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("BackGround"),iTween.Hash("x",-19.18f,"y",0,"time",7.2f,"easetype",iTween.EaseType.linear,"islocal",true));
		// The wait equals the tween time, so the background only starts back once the leftward
		// scroll has finished.
		yield return new WaitForSeconds (7.2f);
		iTween.MoveTo(GameObject.Find("BackGround"),iTween.Hash("x",0,"y",0,"time",7.2f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("Car_Items_2"),iTween.Hash("x",-21.27f,"y",-0.7f,"time",7.2f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.loop));
		yield return new WaitForSeconds (7.2f);
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",-6,"y",-1.5f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));

	}

	public IEnumerator Tyre_Green(){
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("cars").GetComponent<AudioSource> ().Play ();
		iTween.RotateBy(GameObject.Find("car_T_1"),iTween.Hash("z",-360,"y",-2.31f,"speed",200,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy(GameObject.Find("car_T_2"),iTween.Hash("z",-360,"y",-2.31f,"speed",200,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy(GameObject.Find("car_T_3"),iTween.Hash("z",360,"y",-2.31f,"speed",200,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy(GameObject.Find("car_T_4"),iTween.Hash("z",360,"y",-2.31f,"speed",200,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	public IEnumerator Tyre_Green_Stop(){
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("cars").GetComponent<AudioSource> ().Stop ();
		iTween.Stop(GameObject.Find("car_T_1"));
		iTween.Stop(GameObject.Find("car_T_2"));
		iTween.Stop(GameObject.Find("car_T_3"));
		iTween.Stop(GameObject.Find("car_T_4"));
	}

	IEnumerator Next_Btn(){
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		Destroy(GameObject.Find ("bg1s"));
		yield return new WaitForSeconds (0.1f);
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
		// The static is set right after the load request; SceneManager.LoadScene completes on a
		// later frame, so the value is in place before the loading scene's scripts start.
		LoadingScene.SceneNumber = 12;
	}
}
