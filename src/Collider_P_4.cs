/*
 * Handles the fourth placement step. An object tagged 4 entering Collider-P_4 loses its Drag
 * component, and p4 is scaled and moved into place at the same time. The handler then plays
 * stamps, enables p_Btn_5 and p_G_5, and hides h_P_4.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Collider_P_4 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

		IEnumerator OnTriggerEnter(Collider col) {

				yield return new WaitForSeconds(0.1f);
				if (gameObject.name == "Collider-P_4" && col.gameObject.tag == "4") {

						Destroy (col.gameObject.GetComponent<Drag> ());

						// The scale and the move that follows both last 2.7 s and start together,
						// so p4 reaches its final size and position at the same moment.
						iTween.ScaleTo (GameObject.Find ("p4"), iTween.Hash ("x", 1f, "y", 1.33f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		iTween.MoveTo (GameObject.Find ("p4"), iTween.Hash ("x", -1.27f, "y", 3.27f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

						// One wait covers both tweens, because they share the same duration.
						yield return new WaitForSeconds (2.7f);

						GameObject.Find ("stamps").GetComponent<AudioSource> ().Play ();

						GameObject.Find ("p_Btn_5").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("p_G_5").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("h_P_4").GetComponent<SpriteRenderer>().enabled=false;

				}

		
		}
}
