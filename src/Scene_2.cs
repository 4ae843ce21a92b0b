/*
 * Drives a storm-and-flood scene: clouds drift on looping moves, the Forward button pans the
 * camera right and then reveals the Back button, and the Back button runs Back_Action, a fixed
 * timeline of about 74 s. That timeline chains camera pans, rain particles, sounds, a repeating
 * spark effect and a water fade, then tips houses, signals, swing and shop before sliding in the
 * Next button. Every object is looked up by name on each use, so renaming a scene object silently
 * breaks its step.
 */
using UnityEngine;
using System.Collections;


public class Scene_2 : MonoBehaviour {

	void Start(){
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Top);
		Camera.main.aspect = 1.5f;
		// Each cloud's loop time is 1 s longer than the last (5.7 s to 10.7 s) toward the same x,
		// so they travel at different speeds and drift apart.
		iTween.MoveTo(GameObject.Find("cloud"),iTween.Hash("x",-17,"time",5.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("cloud1"),iTween.Hash("x",-17,"time",6.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("cloud2"),iTween.Hash("x",-17,"time",7.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("cloud3"),iTween.Hash("x",-17,"time",8.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("cloud4"),iTween.Hash("x",-17,"time",9.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("cloud5"),iTween.Hash("x",-17,"time",10.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("Forward_Btn"),iTween.Hash("x",-13.3f,"y", 4.2f, "time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
	}

	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel (Application.loadedLevel - 1);
		}
	}


	/// <summary>
	/// Timeline from the call: rain 1 and spark sound at 0 s, sparks at 12.7 s, rain 2 at 17.4 s,
	/// rain 3 and rain sound with a pan right at 24.4 s, flood sound and water fade at 37.1 s,
	/// houses at 50.5 s, signals at 55.9 s, swing at 61.3 s, shop at 66.7 s, Next button at 74.1 s.
	/// </summary>
	IEnumerator Back_Action(){
		GameObject.Find ("1_rain").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("sparks").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-9.63f,"y", 0, "time",12.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		GameObject.Find ("black_Sky").GetComponent<Animator> ().enabled = true;
		// Each wait after a camera pan equals that pan's time, so the next pan never starts while
		// the camera is still moving.
		yield return new WaitForSeconds (12.7f);
		// Spark_Particle reschedules itself, so the sparks keep replaying for as long as the scene
		// stays loaded.
		StartCoroutine (Spark_Particle ());
		yield return new WaitForSeconds (4.7f);
		GameObject.Find ("2_rain").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (7);
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.51f,"y", 0, "time",12.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		GameObject.Find ("3_rain").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("rains").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (12.7f);
		GameObject.Find ("fluds").GetComponent<AudioSource> ().Play ();
		StartCoroutine (Water_Ani ());
		yield return new WaitForSeconds (0.7f);
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-9.63f,"y", 0, "time",12.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds (12.7f);
		iTween.RotateTo(GameObject.Find("house 1"), iTween.Hash("z", -31.20f, "time", 2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateTo(GameObject.Find("house 2"), iTween.Hash("z", -47.78f, "time", 2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateTo(GameObject.Find("house 3"), iTween.Hash("z", 29.01f, "time", 2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateTo(GameObject.Find("house 4"), iTween.Hash("z", -41.82f, "time", 2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		// RotateTo and MoveTo run together on the same house: the tilt settles once, while the
		// pingPong move rocks the house between its start and the target forever.
		iTween.MoveTo(GameObject.Find("house 1"), iTween.Hash("x",-11.21f,"y", -1.45f, "time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("house 2"), iTween.Hash("x",-6.91f,"y", 0.040f, "time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("house 3"), iTween.Hash("x",-11.27f,"y", 1.41f, "time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("house 4"), iTween.Hash("x",-7.46f,"y", 1.09f, "time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds (2.7f);
		// Each camera step arrives before its object starts to tip, and the next step waits for
		// that object's 2.7 s tip to finish.
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-1.14f,"y", 0, "time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds (2.7f);
		iTween.RotateTo(GameObject.Find("road-signal (1)"), iTween.Hash("z", -53.9f, "time", 2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("road-signal (1)"), iTween.Hash("x", 1.95f,"y", -0.42f, "time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("road-signal"), iTween.Hash("z", -75.2f, "time", 2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("road-signal"), iTween.Hash("x", 0.3f, "y", -0.3f, "time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds (2.7f);
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",7.66f,"y", 0, "time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds (2.7f);
		iTween.RotateTo(GameObject.Find("swing"), iTween.Hash("z", 47.71f, "time", 2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("swing"), iTween.Hash("x", 7.41f,"y", -0.48f, "time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds (2.7f);
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.5f,"y", 0, "time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds (2.7f);
		iTween.RotateTo(GameObject.Find("shop"), iTween.Hash("z", 69.62f, "time", 2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("shop"), iTween.Hash("x", 9.68f,"y", 0.02f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds (2.7f);
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-9.63f,"y", 0, "time",4.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds (4.7f);
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",-6,"y",-1.5f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
	}

	/// <summary>
	/// Replays PartTesla every 9.2 s (0.1 s plus 9.1 s) by starting a fresh copy of itself as its
	/// last step; each copy ends right after handing over.
	/// </summary>
	IEnumerator Spark_Particle(){
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("PartTesla").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (9.1f);
			StartCoroutine (Spark_Particle ());
	}

	IEnumerator Water_Ani(){
		// Each pass adds the growing step i to the current alpha, so the fade speeds up: from
		// alpha 0 the additions 0, 0.01, 0.02 … pass 1 on the fifteenth pass (0.01 × 14 × 15 / 2 =
		// 1.05), 14 s in. The loop goes on for roughly 100 one-second passes while i climbs to 1.
		float i = 0;
		while (i < 1) {
			// Red, green and blue are reset to white on every pass, so any tint set on these
			// sprites is replaced.
			GameObject.Find ("waterani").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,GameObject.Find ("waterani").GetComponent<SpriteRenderer>().color.a + i);
			GameObject.Find ("waterani (1)").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,GameObject.Find ("waterani (1)").GetComponent<SpriteRenderer>().color.a + i);
			yield return new WaitForSeconds (1f);
			i += 0.01f;

		}
	}

	IEnumerator Forward_Btn(){
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		// Moving to y 0 takes the Forward button off its revealed spot during the 12.7 s pan, and
		// the Back button appears only after the pan ends.
		iTween.MoveTo(GameObject.Find("Forward_Btn"),iTween.Hash("y", 0,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.51f,"y", 0, "time",12.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds (12.7f);
		iTween.MoveTo(GameObject.Find("Back_Btn"),iTween.Hash("x", 10.7f, "y", 4.27f, "time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
	}

	IEnumerator Back_Btn(){
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("Back_Btn"),iTween.Hash("y", 0,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		StartCoroutine(Back_Action());
	}

	public void Next_Btn(){
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
		// Selects scene 3 for the loading screen.
		LoadingScene.SceneNumber = 3;
	}
}
