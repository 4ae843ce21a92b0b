/*
 * Plays a scripted build sequence through three coroutines that are never started in this class.
 * Pool_PlaceMent adds one to the shared pool counter on each run and plays the step that matches
 * the new count. In each step a machine drives in, a pole or wire sprite swaps from its _m version
 * to its _p version, and the machine drives off, sometimes followed by a background pan. The press
 * button and its graphic are disabled for the whole step. Lights_On starts the sixteen w animators
 * and brings in Next, and Next_Btn pans the camera before loading LoadingScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene_Last_Pool_Adjustment : MonoBehaviour
{

    /// <summary>
    /// Counts the steps begun. It starts from the Inspector value, and only Pool_PlaceMent changes
    /// it; the values 1 to 7 each select one step.
    /// </summary>
    public int pool;
    // Use this for initialization
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
	
		// Sets a fixed 3:2 view ratio whatever the screen shape, so the hard-coded tween positions
		// below frame the same view on every screen.
		Camera.main.aspect = 1.5f;
    }

    // Update is called once per frame
    void Update()
    {
        // Escape reloads the scene one build index before the current one.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
        }


    }

    IEnumerator Pool_PlaceMent()
    {
        // The count goes up before the first wait, so the branch below is chosen from the new
        // value: the first run plays step 1.
        pool++;
        // The button and its Pool_G graphic stay disabled until the chosen branch turns them back
        // on; a count above 7 matches no branch, so they then stay disabled. The button goes off
        // before the wait, so a second tap during it is not counted.
        GameObject.Find("Pool_Btn").GetComponent<tk2dButton>().enabled = false;
        yield return new WaitForSeconds(0.1f);
        // GameObject.Find returns only active objects, so every name used here must match an
        // active object exactly or GetComponent is called on null.
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Pool_G").GetComponent<SpriteRenderer>().enabled = false;
        if (pool == 1)
        {
            // In step 1 the machine drives in over 4.2 s. Each wait matches its tween's time, so
            // the next action starts when the last one ends; the whole step takes 0.1 + 4.2 + 0.2
            // + 0.7 + 2.7 + 2.7 = 10.6 s.
            iTween.MoveTo(GameObject.Find("Pool_Machine_1"), iTween.Hash("x", -10.94f, "y", 2.85f, "time", 4.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(4.2f);
            GameObject.Find("stamps").GetComponent<AudioSource>().Play();
            // Hides the _m pole sprite and shows the _p one in its place.
            GameObject.Find("electric-pole (5)_m").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("electric-pole (5)_p").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.2f);
            // The left and right sides turn to mirrored angles, +25.94 and -25.94 degrees about z,
            // both in 0.7 s.
            iTween.RotateTo(GameObject.Find("left-side_1"), iTween.Hash("z", 25.94f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("right-side_1"), iTween.Hash("z", -25.94f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(0.7f);


            // Every machine leaves to the same point, x 30.94.
            iTween.MoveTo(GameObject.Find("Pool_Machine_1"), iTween.Hash("x", 30.94f, "y", 1.59f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(2.7f);

            // The background pan starts only after the machine has gone; steps 2 and 4 have no pan
            // and take 7.9 s.
            iTween.MoveTo(GameObject.Find("BackGround"), iTween.Hash("x", -5.94f, "y", -1.26f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(2.7f);
            GameObject.Find("Pool_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Pool_G").GetComponent<SpriteRenderer>().enabled = true;

        }

        if (pool == 2)
        {
            iTween.MoveTo(GameObject.Find("Pool_Machine_2"), iTween.Hash("x", -6.41f, "y", 2.85f, "time", 4.2f,
            "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(4.2f);
            GameObject.Find("stamps").GetComponent<AudioSource>().Play();
            GameObject.Find("electric-pole (6)_m").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("electric-pole (6)_p").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.2f);
            iTween.RotateTo(GameObject.Find("left-side_2"), iTween.Hash("z", 25.94f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("right-side_2"), iTween.Hash("z", -25.94f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(0.7f);

            iTween.MoveTo(GameObject.Find("Pool_Machine_2"), iTween.Hash("x", 30.94f, "y", 1.59f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(2.7f);
            GameObject.Find("Pool_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Pool_G").GetComponent<SpriteRenderer>().enabled = true;

        }

        if (pool == 3)
        {
            iTween.MoveTo(GameObject.Find("Pool_Machine_3"), iTween.Hash("x", -2.11f, "y", 2.85f, "time", 4.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(4.2f);
            GameObject.Find("stamps").GetComponent<AudioSource>().Play();
            GameObject.Find("electric-pole (7)_m").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("electric-pole (7)_p").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.2f);
            iTween.RotateTo(GameObject.Find("left-side_3"), iTween.Hash("z", 25.94f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("right-side_3"), iTween.Hash("z", -25.94f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(0.7f);

            iTween.MoveTo(GameObject.Find("Pool_Machine_3"), iTween.Hash("x", 30.94f, "y", 1.59f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            // This wait is only 0.3 s, so the background pan starts while the machine is still 2.4
            // s from its exit point; step 3 takes 8.2 s.
            yield return new WaitForSeconds(0.3f);

            // Moves the background to x -10.97, the furthest-left position; step 5 brings it back
            // to -5.99 and step 6 to 0.0.
            iTween.MoveTo(GameObject.Find("BackGround"), iTween.Hash("x", -10.97f, "y", -1.26f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(2.7f);
            GameObject.Find("Pool_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Pool_G").GetComponent<SpriteRenderer>().enabled = true;

        }

        if (pool == 4)
        {
            iTween.MoveTo(GameObject.Find("Pool_Machine_4"), iTween.Hash("x", 3.29f, "y", 2.85f, "time", 4.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(4.2f);
            GameObject.Find("stamps").GetComponent<AudioSource>().Play();
            GameObject.Find("electric-pole (8)_m").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("electric-pole (8)_p").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.2f);
            iTween.RotateTo(GameObject.Find("left-side_4"), iTween.Hash("z", 25.94f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("right-side_4"), iTween.Hash("z", -25.94f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(0.7f);

            iTween.MoveTo(GameObject.Find("Pool_Machine_4"), iTween.Hash("x", 30.94f, "y", 1.59f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(2.7f);
            GameObject.Find("Pool_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Pool_G").GetComponent<SpriteRenderer>().enabled = true;

        }

        if (pool == 5)
        {
            // Steps 5 to 7 lay wires from right to left: machine 7 goes to x -2.11, machine 6 to
            // -4.67 and machine 5 to -9.01, all at y 3 and with no side rotation.
            iTween.MoveTo(GameObject.Find("Pool_Machine_7"), iTween.Hash("x", -2.11f, "y", 3f, "time", 4.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(4.2f);
            GameObject.Find("stamps").GetComponent<AudioSource>().Play();
            // Swaps the wire sprite the same way the pole steps swap poles.
            GameObject.Find("wire_7_m").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("wire_7_p").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.3f);

            iTween.MoveTo(GameObject.Find("Pool_Machine_7"), iTween.Hash("x", 30.94f, "y", 3f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(2.7f);

            iTween.MoveTo(GameObject.Find("BackGround"), iTween.Hash("x", -5.99f, "y", -1.26f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(2.7f);
            GameObject.Find("Pool_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Pool_G").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (pool == 6)
        {
            iTween.MoveTo(GameObject.Find("Pool_Machine_6"), iTween.Hash("x", -4.67f, "y", 3f, "time", 4.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(4.2f);
            GameObject.Find("stamps").GetComponent<AudioSource>().Play();
            GameObject.Find("wire_6_m").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("wire_6_p").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.3f);

            iTween.MoveTo(GameObject.Find("Pool_Machine_6"), iTween.Hash("x", 30.94f, "y", 3f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(2.7f);

            iTween.MoveTo(GameObject.Find("BackGround"), iTween.Hash("x", 0.0f, "y", -1.26f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(2.7f);
            GameObject.Find("Pool_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Pool_G").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (pool == 7)
        {
            iTween.MoveTo(GameObject.Find("Pool_Machine_5"), iTween.Hash("x", -9.01f, "y", 3f, "time", 4.2f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(4.2f);
            GameObject.Find("stamps").GetComponent<AudioSource>().Play();
            GameObject.Find("wire_5_m").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("wire_5_p").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.3f);

            iTween.MoveTo(GameObject.Find("Pool_Machine_5"), iTween.Hash("x", 30.94f, "y", 3f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(2.7f);

            // Both tweens start together with no wait: round reaches y -0.6 after 0.7 s and round2
            // reaches y 2.32 after 2.7 s, while the button is turned back on at once.
            iTween.MoveTo(GameObject.Find("round"), iTween.Hash("x", -5.6f, "y", -0.6f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("round2"), iTween.Hash("x", -5.6f, "y", 2.32f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));


            GameObject.Find("Pool_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Pool_G").GetComponent<SpriteRenderer>().enabled = true;
        }
    }

    /// <summary>
    /// Moves round2 back down to y -0.6, where round went in step 7, and enables the animators on
    /// w1 through w16.
    /// </summary>
    IEnumerator Lights_On()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("round2"), iTween.Hash("x", -5.6f, "y", -0.6f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));

        // The bound is inclusive, so the loop covers w1 to w16, and each of these must be an
        // active object.
        for (int i = 1; i <= 16; i++)
        {
            GameObject.Find("w" + i).GetComponent<Animator>().enabled = true;
        }

        yield return new WaitForSeconds(2.7f);
        // Next starts sliding in 2.7 s after the lights begin and takes another 2.7 s.
        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", -6.07f, "y", -2.88f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));



    }

    IEnumerator Next_Btn()
    {

        yield return new WaitForSeconds(0.1f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        // The camera pan lasts 10.7 s and the wait matches it, so the scene changes only after the
        // pan ends.
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 9.52f, "y", -0.68f, "time", 10.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(10.7f);
        // LoadScene finishes in a later frame, so SceneNumber is already set when LoadingScene
        // starts, even though it is assigned after this call.
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
        LoadingScene.SceneNumber = 11;

    }
}
