/*
 * Handles the final placement step. An object tagged 7 entering Collider-P_7 loses its Drag
 * component, and door-upper-part (1) glides into place. There is no further step, so after the
 * stamp sound the handler hides h_P_7 and slides in the Button and Button_C objects.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Collider_P_7 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

		IEnumerator OnTriggerEnter(Collider col) {

				yield return new WaitForSeconds(0.1f);
				if (gameObject.name == "Collider-P_7" && col.gameObject.tag == "7") {

						Destroy (col.gameObject.GetComponent<Drag> ());
						
						iTween.MoveTo (GameObject.Find ("door-upper-part (1)"), iTween.Hash ("x", -1.11f, "y", 0.55f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		
						yield return new WaitForSeconds (2.7f);

						GameObject.Find ("stamps").GetComponent<AudioSource> ().Play ();

		GameObject.Find("h_P_7").GetComponent<SpriteRenderer>().enabled=false;

		// Button and Button_C start moving together and both take 2.7 s. Button_C bounces into
		// place while Button moves linearly.
		iTween.MoveTo (GameObject.Find ("Button"), iTween.Hash ("x", -1.5f, "y", -2f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (GameObject.Find ("Button_C"), iTween.Hash ("x", -1.5f, "y", 0f, "time", 2.7f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
						
				}
		}
}
