using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Shown between two scenes. Each Next sets SceneNumber to the build index of the scene that comes
/// next; after a short pause this loads it. Scene_11, the last scene, sends 12, which takes the
/// player back to the menu.
/// </summary>
public class LoadingScene : MonoBehaviour {

	public static int SceneNumber;

	// Use this for initialization
	void Start () {
		StartCoroutine (Load_Action ());
	}

	IEnumerator Load_Action () {
		yield return new WaitForSeconds (1f);
		SceneManager.LoadScene (SceneNumber == 12 ? 0 : SceneNumber);
	}
}
