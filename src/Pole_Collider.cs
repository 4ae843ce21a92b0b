/*
 * Runs the pole-delivery sequence for the object named Truck_Items. Each named electric pole that
 * enters its trigger is hidden, and its Drag component is removed. The background then scrolls
 * while the Scene_3a tyre coroutines run. Only afterwards are the hint for the next pole and that
 * pole's BoxCollider enabled, so the poles are handled in the order (0) to (4). The last pole
 * drives the truck off instead, brings the background back to x 0 and slides in Next.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class Pole_Collider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

		IEnumerator OnTriggerEnter(Collider col) {

				yield return new WaitForSeconds(0.1f);

		// Only the truck's own instance acts; any other object carrying this script does nothing.
		if (gameObject.name == "Truck_Items") {
						yield return new WaitForSeconds (0.1f);
						// The first pole uses its plain name, while later ones carry the (1) to
						// (4) suffixes. Any other name entering the trigger matches no branch.
						if (col.gameObject.name == "electric-pole") {
				
					yield return new WaitForSeconds (0.1f);
						col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;

						// Only this first branch also turns off the pole's tk2dButton and
						// BoxCollider. The later branches only hide the sprite.
						col.gameObject.GetComponent<tk2dButton> ().enabled = false;
						col.gameObject.GetComponent<BoxCollider> ().enabled = false;
					
						GameObject.Find ("truck_hand").GetComponent<SpriteRenderer> ().enabled = false;
						GameObject.Find ("shining-layer_1").GetComponent<SpriteRenderer> ().enabled = false;
						// Turning off the truck's collider during the scroll stops other poles
						// from triggering the handler again mid-sequence. Every branch re-enables
						// it once the 4.2 s move ends.
						GameObject.Find("Truck_Items").GetComponent<BoxCollider>().enabled=false; 

						Destroy (col.gameObject.GetComponent<Drag> ());

						yield return new WaitForSeconds (0.3f);
				
			// Tyre_Move is started before the 4.2 s background move and Tyre_Stop after the
			// matching wait, so the tyres turn only while the scene scrolls.
			StartCoroutine (GameObject.Find ("BackGround").GetComponent<Scene_3a> ().Tyre_Move ());
			// The background x targets go further left with each pole: -2.52, -6.53, -9.78, then
			// -15.21, while y stays at -0.84.
			iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x", -2.52f, "y", -0.84f, "time", 4.2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (4.2f);
			StartCoroutine (GameObject.Find ("BackGround").GetComponent<Scene_3a> ().Tyre_Stop ());
			GameObject.Find("Truck_Items").GetComponent<BoxCollider>().enabled=true; 
			GameObject.Find ("hand_pole_2").GetComponent<SpriteRenderer> ().enabled = true;
			// Enabling the next pole's collider only now is what keeps the order. That pole cannot
			// reach this handler until the current move has finished.
			GameObject.Find ("electric-pole (1)").GetComponent<BoxCollider>().enabled=true;
						
				} 
				
				else if (col.gameObject.name == "electric-pole (1)") {
					col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("shining-layer_2").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("Truck_Items").GetComponent<BoxCollider>().enabled=false; 
			
			Destroy (col.gameObject.GetComponent<Drag> ());

			GameObject.Find ("truck_hand").GetComponent<SpriteRenderer> ().enabled = false;
			
			yield return new WaitForSeconds (0.3f);
			StartCoroutine (GameObject.Find ("BackGround").GetComponent<Scene_3a> ().Tyre_Move ());
			iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x", -6.53f, "y", -0.84f, "time", 4.2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (4.2f);
			StartCoroutine (GameObject.Find ("BackGround").GetComponent<Scene_3a> ().Tyre_Stop ());
			GameObject.Find("Truck_Items").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find ("hand_pole_3").GetComponent<SpriteRenderer> ().enabled = true;
			// Opens the third-to-fourth hand-off: hand_pole_4 appears and electric-pole (3)
			// becomes able to trigger.
			GameObject.Find ("electric-pole (2)").GetComponent<BoxCollider> ().enabled = true;
			
				}
				
				else if (col.gameObject.name == "electric-pole (2)") {
					col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("shining-layer_3").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("Truck_Items").GetComponent<BoxCollider>().enabled=false; 
			
			Destroy (col.gameObject.GetComponent<Drag> ());

			GameObject.Find ("truck_hand").GetComponent<SpriteRenderer> ().enabled = false;

			yield return new WaitForSeconds (0.3f);
			StartCoroutine (GameObject.Find ("BackGround").GetComponent<Scene_3a> ().Tyre_Move ());
			iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x", -9.78f, "y", -0.84f, "time", 4.2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (4.2f);
			StartCoroutine (GameObject.Find ("BackGround").GetComponent<Scene_3a> ().Tyre_Stop ());
			GameObject.Find("Truck_Items").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find ("hand_pole_4").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("electric-pole (3)").GetComponent<BoxCollider> ().enabled = true;
			
				}
				
				else if (col.gameObject.name == "electric-pole (3)") {
					col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("shining-layer_4").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("Truck_Items").GetComponent<BoxCollider>().enabled=false; 
			
			Destroy (col.gameObject.GetComponent<Drag> ());

			GameObject.Find ("truck_hand").GetComponent<SpriteRenderer> ().enabled = false;
			
			yield return new WaitForSeconds (0.3f);
			StartCoroutine (GameObject.Find ("BackGround").GetComponent<Scene_3a> ().Tyre_Move ());
			iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x", -15.21f, "y", -0.84f, "time", 4.2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (4.2f);
			StartCoroutine (GameObject.Find ("BackGround").GetComponent<Scene_3a> ().Tyre_Stop ());
			GameObject.Find("Truck_Items").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find ("hand_pole_5").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("electric-pole (4)").GetComponent<BoxCollider> ().enabled = true;
			
				}
				else if (col.gameObject.name == "electric-pole (4)") {
					col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("shining-layer_5").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("Truck_Items").GetComponent<BoxCollider>().enabled=false; 
			
			Destroy (col.gameObject.GetComponent<Drag> ());

			GameObject.Find ("truck_hand").GetComponent<SpriteRenderer> ().enabled = false;
			
			yield return new WaitForSeconds (0.3f);
			StartCoroutine (GameObject.Find ("BackGround").GetComponent<Scene_3a> ().Tyre_Move ());
			// Here the truck itself moves to local x 20.14 while the background stays put, so the
			// truck drives out of view.
			iTween.MoveTo (GameObject.Find ("Truck_Items"), iTween.Hash ("x", 20.14f, "y", -1.02f, "time", 4.2f, "easetype", iTween.EaseType.linear, "islocal", true));
			yield return new WaitForSeconds (4.2f);
			StartCoroutine (GameObject.Find ("BackGround").GetComponent<Scene_3a> ().Tyre_Stop ());
			GameObject.Find("Truck_Items").GetComponent<BoxCollider>().enabled=true;

			// After the truck has left, the background scrolls back to x 0 over another 4.2 s.
			iTween.MoveTo (GameObject.Find ("BackGround"), iTween.Hash ("x", 0f, "y", -0.84f, "time", 4.2f, "easetype", iTween.EaseType.linear, "islocal", true));

			yield return new WaitForSeconds (4.2f);

			// The Next button bounces in only after both 4.2 s moves, about 8.7 s after the last
			// pole is taken.
			iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x", -6.78f, "y", -2.33, "time", 1.6f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
			
				}
		}
		}

}
