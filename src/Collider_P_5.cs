/*
 * Handles the fifth placement step. An object tagged 5 entering Collider-P_5 loses its Drag
 * component, and the object named upper-part-2 (1) glides into place. The handler then plays
 * stamps, enables p_Btn_6 and p_G_6, and hides h_P_5.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Collider_P_5 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

		IEnumerator OnTriggerEnter(Collider col) {

				yield return new WaitForSeconds(0.1f);
				if (gameObject.name == "Collider-P_5" && col.gameObject.tag == "5") {

						Destroy (col.gameObject.GetComponent<Drag> ());

						// The object is looked up by its exact scene name, including the space and
						// the (1), so renaming it in the scene breaks this step.
						iTween.MoveTo (GameObject.Find ("upper-part-2 (1)"), iTween.Hash ("x", -0.23f, "y", 2.81f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
		
						// The wait matches the 2.7 s tween.
						yield return new WaitForSeconds (2.7f);

						GameObject.Find ("stamps").GetComponent<AudioSource> ().Play ();

						GameObject.Find ("p_Btn_6").GetComponent<tk2dButton> ().enabled = true;
						GameObject.Find ("p_G_6").GetComponent<SpriteRenderer> ().enabled = true;
						GameObject.Find ("h_P_5").GetComponent<SpriteRenderer> ().enabled = false;


				}

		}
		}
