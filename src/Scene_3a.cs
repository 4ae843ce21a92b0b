/*
 * Runs a truck scene that becomes interactive: the truck drives in over 4.2 s with spinning tyres
 * and engine sound, then parks, and the first pole's button and a hand hint on that pole switch
 * on. Each Pole_Active_n answers one pole: it plays the click, turns off that pole's tk2dButton,
 * hides its hint and shows the truck's hand. Tyre_Move and Tyre_Stop share the same five tyre
 * names and audio source, so a tyre added to one must be added to the other.
 */
using UnityEngine;
using System.Collections;


public class Scene_3a : MonoBehaviour {
	void Start () {
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Top);
		Camera.main.aspect = 1.5f;
		StartCoroutine (Start_Action ());
	}

	void Update(){
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel (Application.loadedLevel - 1);
		}
	}

	IEnumerator Start_Action () {
		yield return new WaitForSeconds (0.1f);
		// The tyres start spinning at 0.2 s and stop at 4.4 s, while the truck moves from 0.1 s to
		// 4.3 s, so they turn for 0.1 s after the truck arrives.
		StartCoroutine (Tyre_Move ());
		iTween.MoveTo(GameObject.Find("Truck_Items"),iTween.Hash("x",-5.4f,"y", -1.02f,"time",4.2f,"easetype",iTween.EaseType.linear,"islocal",true)); 
		// Waiting the full 4.2 s means the colliders and the pole button only switch on once the
		// truck is parked.
		yield return new WaitForSeconds (4.2f);
		GameObject.Find("Truck_Items").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("hand_pole_1").GetComponent<SpriteRenderer> ().enabled = true;
		StartCoroutine (Tyre_Stop ());
		Debug.Log ("sab aek hai");
		// Only the first pole is switched on here; this method leaves the other poles' buttons
		// untouched.
		GameObject.Find ("electric-pole").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("electric-pole").GetComponent<BoxCollider> ().enabled = true;
	}
	IEnumerator Pole_Active_1(){
		// Pole_Active_2 to 5 repeat this for electric-pole (1) to (4) and hand_pole_2 to 5; every
		// one shows the same truck_hand sprite, so it stays visible after any pole is used.
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("electric-pole").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("hand_pole_1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("truck_hand").GetComponent<SpriteRenderer> ().enabled = true;
	}

	IEnumerator Pole_Active_2(){
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("electric-pole (1)").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("hand_pole_2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("truck_hand").GetComponent<SpriteRenderer> ().enabled = true;
	}

	IEnumerator Pole_Active_3(){
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("electric-pole (2)").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("hand_pole_3").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("truck_hand").GetComponent<SpriteRenderer> ().enabled = true;
	}

	IEnumerator Pole_Active_4(){
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("electric-pole (3)").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("hand_pole_4").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("truck_hand").GetComponent<SpriteRenderer> ().enabled = true;
	}

	IEnumerator Pole_Active_5(){
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("electric-pole (4)").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("hand_pole_5").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("truck_hand").GetComponent<SpriteRenderer> ().enabled = true;
	}

	public IEnumerator Tyre_Move(){
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("trucks").GetComponent<AudioSource> ().Play ();
		// Tyre_Stop cancels these rotations with iTween.Stop on each tyre; because a speed is
		// given rather than a time, the duration follows from the rotation amount.
		iTween.RotateBy(GameObject.Find("tyre"),iTween.Hash("z",-360,"y",-2.31f,"speed",200,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy(GameObject.Find("tyre (1)"),iTween.Hash("z",-360,"y",-2.31f,"speed",200,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy(GameObject.Find("tyre (2)"),iTween.Hash("z",-360,"y",-2.31f,"speed",200,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy(GameObject.Find("tyre (3)"),iTween.Hash("z",-360,"y",-2.31f,"speed",200,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.RotateBy(GameObject.Find("tyre (4)"),iTween.Hash("z",-360,"y",-2.31f,"speed",200,"easetype",iTween.EaseType.linear,"islocal",true));
	}

	public IEnumerator Tyre_Stop(){
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("trucks").GetComponent<AudioSource> ().Stop ();
		iTween.Stop(GameObject.Find("tyre"));
		iTween.Stop(GameObject.Find("tyre (1)"));
		iTween.Stop(GameObject.Find("tyre (2)"));
		iTween.Stop(GameObject.Find("tyre (3)"));
		iTween.Stop(GameObject.Find("tyre (4)"));
	}

	public void Next_Btn(){
		GameObject.Find ("clicks").GetComponent<AudioSource> ().Play ();
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
		// Selects scene 4 for the loading screen, assigned after the load call in the same frame.
		LoadingScene.SceneNumber = 4;
	}
}
