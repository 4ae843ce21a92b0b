/*
 * Handles the first placement step. When an object tagged 1 enters the object named Collider-P_1,
 * the handler removes that object's Drag component and glides p1 into its local slot. It then
 * plays the stamps sound, enables the button and sprite for step 2 and hides the h_P_1 sprite.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Collider_P_1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

		IEnumerator OnTriggerEnter(Collider col) {

				yield return new WaitForSeconds(0.1f);
				// Both the receiver's name and the tag must match, so a piece with the wrong tag
				// is ignored.
				if (gameObject.name == "Collider-P_1" && col.gameObject.tag == "1") {

						Destroy (col.gameObject.GetComponent<Drag> ());

						iTween.MoveTo (GameObject.Find ("p1"), iTween.Hash ("x", -0.05f, "y", 1.33f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

						// Waits the full 2.7 s of the tween, so the sound and the next step follow
						// p1's arrival.
						yield return new WaitForSeconds (2.7f);

						GameObject.Find ("stamps").GetComponent<AudioSource> ().Play ();

						GameObject.Find ("p_Btn_2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("p_G_2").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("h_P_1").GetComponent<SpriteRenderer>().enabled=false;

				}
		   
		}

}
