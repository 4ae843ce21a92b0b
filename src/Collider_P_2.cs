/*
 * Handles the second placement step. An object tagged 2 entering Collider-P_2 loses its Drag
 * component, and p2 glides into place. The handler then plays the stamps sound, enables p_Btn_3
 * and the p_G_3 sprite, and hides h_P_2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Collider_P_2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

		IEnumerator OnTriggerEnter(Collider col) {

				yield return new WaitForSeconds(0.1f);
				if (gameObject.name == "Collider-P_2" && col.gameObject.tag == "2") {

						Destroy (col.gameObject.GetComponent<Drag> ());

						// The target is the object found by the name p2, not the collider that
						// entered, so p2 moves even if the dropped object is a different one.
						iTween.MoveTo (GameObject.Find ("p2"), iTween.Hash ("x", 3.42f, "y", 0.31f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

						// Matches the 2.7 s tween time, so the next step opens only after p2 has
						// landed.
						yield return new WaitForSeconds (2.7f);

						GameObject.Find ("stamps").GetComponent<AudioSource> ().Play ();

						GameObject.Find ("p_Btn_3").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("p_G_3").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("h_P_2").GetComponent<SpriteRenderer>().enabled=false;


				}

		}
}
