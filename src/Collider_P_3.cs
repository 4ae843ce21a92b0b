/*
 * Handles the third placement step. An object tagged 3 entering Collider-P_3 loses its Drag
 * component, and p3 glides to its local slot. The handler then plays stamps, enables p_Btn_4 and
 * p_G_4, and hides h_P_3.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Collider_P_3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

		IEnumerator OnTriggerEnter(Collider col) {

				yield return new WaitForSeconds(0.1f);
				// This check runs only after the 0.1 s delay, using the name and tag at that
				// moment.
				if (gameObject.name == "Collider-P_3" && col.gameObject.tag == "3") {

						Destroy (col.gameObject.GetComponent<Drag> ());

						iTween.MoveTo (GameObject.Find ("p3"), iTween.Hash ("x", 2.71f, "y", 2.46f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

						// Holds until the 2.7 s move ends, so the stamp sound plays on arrival.
						yield return new WaitForSeconds (2.7f);

						GameObject.Find ("stamps").GetComponent<AudioSource> ().Play ();

						// Enabling the next tk2dButton is what opens step 4.
						GameObject.Find ("p_Btn_4").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("p_G_4").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("h_P_3").GetComponent<SpriteRenderer>().enabled=false;

				}

		}
}
