/*
 * When this object is named Truck_Stones and a stone-tagged object enters its trigger, that
 * stone's sprite is shown and its box collider is disabled, so the stone triggers only once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Stone_Collider : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
		Camera.main.aspect = 1.5f;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (gameObject.name == "Truck_Stones")
        {

            if (col.gameObject.tag == "stone")
            {
                col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
            }
        }
    }
}
