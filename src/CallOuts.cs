/*
 * Slides the object named Callouts in and back out once when the scene starts. After a 0.1 s pause
 * it moves to local y 1 over 2.5 s, then back up to local y 7.5.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CallOuts : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(startaction());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator startaction(){

		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo (GameObject.Find("Callouts"), iTween.Hash ("y", 1f, "time", 2.5f, "easetype", iTween.EaseType.linear ,"islocal" , true));

		yield return new WaitForSeconds(2.5f);
		iTween.MoveTo (GameObject.Find("Callouts"), iTween.Hash ("y", 7.5f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal" , true));

	}

}
