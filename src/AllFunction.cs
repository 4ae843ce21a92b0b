using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no behaviour of its own; its empty Start and Update can be dropped without changing
/// anything.
/// </summary>
public class AllFunction : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
