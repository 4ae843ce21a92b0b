/*
 * Handles the sixth placement step. An object tagged 6 entering Collider-P_6 loses its Drag
 * component, and window-upper-part (1) glides into place. The handler then plays stamps, enables
 * p_Btn_7 and p_G_7, and hides h_P_6.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Collider_P_6 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		IEnumerator OnTriggerEnter(Collider col) {

				yield return new WaitForSeconds(0.1f);
				if (gameObject.name == "Collider-P_6" && col.gameObject.tag == "6") {

						Destroy (col.gameObject.GetComponent<Drag> ());

						// The find uses the exact scene name, including the space and the (1).
						iTween.MoveTo (GameObject.Find ("window-upper-part (1)"), iTween.Hash ("x", 3.42f, "y", 2.57f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		
						// Waits for the 2.7 s move before the sound and the next step.
						yield return new WaitForSeconds (2.7f);

						GameObject.Find ("stamps").GetComponent<AudioSource> ().Play ();

						GameObject.Find ("p_Btn_7").GetComponent<tk2dButton> ().enabled = true;
						GameObject.Find ("p_G_7").GetComponent<SpriteRenderer> ().enabled = true;
						GameObject.Find ("h_P_6").GetComponent<SpriteRenderer> ().enabled = false;

				}
				}
}
