/*
 * Plays a scripted two-machine scene. On start, the sucker machine drives in on an iTween move
 * while three water layers shake in a loop. After that, each run of Sucker_Machine and Truck_Move
 * raises its own counter and plays the stage matching the new count. The sucker stages fade and
 * shrink one water layer per stage. The truck stages move the truck, a stone, the tool and the
 * background, and the last truck stage brings "round2" and "Next" into place. The tyre coroutines
 * start and stop the wheel spins and the shared "trucks" sound around each move. Objects are
 * looked up by name at every step, so the scene's object names must match these strings.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class Scene_3b : MonoBehaviour
{
    /// <summary>
    /// Counts runs of Sucker_Machine. Values 1 to 3 each select a stage. At 4 or more no branch
    /// matches, so a run only plays the click and leaves both sucker button parts disabled.
    /// </summary>
    public int suck;
    /// <summary>
    /// Counts runs of Truck_Move. Values 1 to 4 each select a stage, and at 5 or more no branch
    /// matches.
    /// </summary>
    public int truck;

    // Use this for initialization
    void Start()
    {
		// Asks DorbeVan to show a banner at its TopLeft position before any animation starts.
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopLeft);
        // Fixes the camera's aspect ratio at 3:2 (width 1.5 times height), whatever the screen
        // shape.
        Camera.main.aspect = 1.5f;
        
        // Start_Action runs as a coroutine alongside Start, so Start does not wait for the opening
        // drive and continues straight to the shakes.
        StartCoroutine(Start_Action());  

        iTween.ShakeRotation(GameObject.Find("water_Layer_1"), iTween.Hash("x", 30f, "y", 30f, "time", .1f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.loop));
        iTween.ShakeRotation(GameObject.Find("water_Layer_2"), iTween.Hash("x", 30f, "y", 30f, "time", .1f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.loop));
        iTween.ShakeRotation(GameObject.Find("water_Layer_3"), iTween.Hash("x", 30f, "y", 30f, "time", .1f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.loop));
    
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Loads the scene one build index below the current one, so the build order decides
            // where Escape leads.
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }
    /// <summary>
    /// Opening timeline. After 0.1 s the machine drives to local x -9 over 5.7 s. Its tyres start
    /// about 0.1 s later because the tyre coroutine has its own wait. Once the drive time ends, the
    /// tyres are stopped and "round" rises to y 3.
    /// </summary>
    IEnumerator Start_Action()
    {
        yield return new WaitForSeconds(0.1f);

        iTween.MoveTo(GameObject.Find("sucker machine"), iTween.Hash("x", -9f, "y", -1.009358f, "time", 5.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        StartCoroutine(Sucker_Machine_Tyres());

        yield return new WaitForSeconds(5.7f);

        // Stopping also takes 0.1 s inside the coroutine, so the wheels keep turning briefly after
        // the machine arrives.
        StartCoroutine(Sucker_Machine_Tyres_Stop());

        iTween.MoveTo(GameObject.Find("round"), iTween.Hash("x", -13.3f, "y", 3f, "time", 5.7f, "easetype", iTween.EaseType.linear, "islocal", true));
    }

    /// <summary>
    /// Stages 1 and 2 run the same sequence on a different water layer, and stage 3 adds the exit.
    /// The arm "s-2" turns to z 76.99 and "sucker" starts shaking. Water sound and particles play
    /// while the layer fades and shrinks, then the arm returns to z 123.15. Summing the waits in
    /// stage 1 gives 0.1 + 0.1 + 5.7 + 0.7 + 0.7 + 5.7 + 5.7 + 2.7 = 21.4 s before the button comes
    /// back.
    /// </summary>
    IEnumerator Sucker_Machine()
    {
        // Incremented and the button switched off before any wait, so a second press during the
        // wait is not counted.
        suck++;
        GameObject.Find("sucker_Btn").GetComponent<tk2dButton>().enabled = false;

        yield return new WaitForSeconds(0.1f);

        // The click plays only after the 0.1 s wait, not at the moment of the press.
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();

        GameObject.Find("Sucker_Btn_G").GetComponent<SpriteRenderer>().enabled = false;

        // First stage empties water_Layer_1 and shifts the background to x -2.42.
        if (suck == 1)
        {
            yield return new WaitForSeconds(0.1f);

            GameObject.Find("cranes").GetComponent<AudioSource>().Play();

            iTween.RotateTo(GameObject.Find("s-2"),
             iTween.Hash("z", 76.99f,
                          "time", 5.7f,
                          "easetype", iTween.EaseType.linear,
                          "islocal", true));

            yield return new WaitForSeconds(5.7f);

            // Ping-pong looping keeps the shake going back and forth after the 0.7 s wait ends. No
            // step in this stage stops it.
            iTween.ShakeRotation(GameObject.Find("sucker"),
             iTween.Hash("z", -10f,
                          "time", 0.7f,
                          "easetype", iTween.EaseType.linear,
                          "islocal", true,
                          "looptype", iTween.LoopType.pingPong));

            yield return new WaitForSeconds(0.7f);

            GameObject.Find("cranes").GetComponent<AudioSource>().Stop();

            GameObject.Find("waters").GetComponent<AudioSource>().Play();

            GameObject.Find("water_p").GetComponent<ParticleSystem>().Play();

            yield return new WaitForSeconds(0.7f);

            // Fade and scale start together and share 5.7 s. The fade eases in and out, while the
            // scale to zero is linear, so the layer shrinks evenly as it fades.
            iTween.FadeTo(GameObject.Find("water_Layer_1"),
                                    iTween.Hash("alpha", 0,
                                                "time", 5.7f,
                                                "easetype", "easeInOutQuad"));

            iTween.ScaleTo(GameObject.Find("water_Layer_1"),
                                    iTween.Hash("x", 0.0f,
                                                "y", 0.0f,
                                                "time", 5.7f,
                                                "easetype", iTween.EaseType.linear,
                                                "islocal", true));

            // Waits out the fade before stopping water sound and particles, so the effects last
            // exactly as long as the draining.
            yield return new WaitForSeconds(5.7f);

            GameObject.Find("waters").GetComponent<AudioSource>().Stop();

            GameObject.Find("water_p").GetComponent<ParticleSystem>().Stop();

            // Rotating back to z 123.15 returns the arm to a pose the next stage's turn to 76.99
            // can repeat.
            iTween.RotateTo(GameObject.Find("s-2"),
             iTween.Hash("z", 123.15f,
                          "time", 5.7f,
                          "easetype", iTween.EaseType.linear,
                          "islocal", true));

            yield return new WaitForSeconds(5.7f);

            // Each stage moves the background further left: stage 1 to x -2.42 and stage 2 to x
            // -4.52. Stage 3 brings it back to x 0. The tyres spin during the 2.7 s slide.
            iTween.MoveTo(GameObject.Find("BackGround"), iTween.Hash("x", -2.42f, "y", -0.84f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(Sucker_Machine_Tyres());

            yield return new WaitForSeconds(2.7f);

            StartCoroutine(Sucker_Machine_Tyres_Stop());

            // The button and its graphic are turned back on only at the very end, so the next
            // press can start the next stage.
            GameObject.Find("sucker_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Sucker_Btn_G").GetComponent<SpriteRenderer>().enabled = true;
        }

        // Second stage, identical to the first except that it drains water_Layer_2 and moves the
        // background to x -4.52.
        if (suck == 2)
        {
            yield return new WaitForSeconds(0.1f);

            GameObject.Find("cranes").GetComponent<AudioSource>().Play();

            iTween.RotateTo(GameObject.Find("s-2"),
             iTween.Hash("z", 76.99f,
                          "time", 5.7f,
                          "easetype", iTween.EaseType.linear,
                          "islocal", true));

            yield return new WaitForSeconds(5.7f);

            iTween.ShakeRotation(GameObject.Find("sucker"),
            iTween.Hash("z", -10f,
                         "time", 0.7f,
                         "easetype", iTween.EaseType.linear,
                         "islocal", true,
                         "looptype", iTween.LoopType.pingPong));

            yield return new WaitForSeconds(0.7f);

            GameObject.Find("cranes").GetComponent<AudioSource>().Stop();

            GameObject.Find("waters").GetComponent<AudioSource>().Play();

            GameObject.Find("water_p").GetComponent<ParticleSystem>().Play();

            yield return new WaitForSeconds(0.7f);

            iTween.FadeTo(GameObject.Find("water_Layer_2"),
                        iTween.Hash("alpha", 0,
                                    "time", 5.7f,
                                    "easetype", "easeInOutQuad"));

            iTween.ScaleTo(GameObject.Find("water_Layer_2"),
                                    iTween.Hash("x", 0.0f,
                                                "y", 0.0f,
                                                "time", 5.7f,
                                                "easetype", iTween.EaseType.linear,
                                                "islocal", true));

            yield return new WaitForSeconds(5.7f);

            GameObject.Find("waters").GetComponent<AudioSource>().Stop();

            GameObject.Find("water_p").GetComponent<ParticleSystem>().Stop();

            iTween.RotateTo(GameObject.Find("s-2"),
             iTween.Hash("z", 123.15f,
                          "time", 5.7f,
                          "easetype", iTween.EaseType.linear,
                          "islocal", true));

            yield return new WaitForSeconds(5.7f);

            iTween.MoveTo(GameObject.Find("BackGround"), iTween.Hash("x", -4.52f, "y", -0.84f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(Sucker_Machine_Tyres());

            yield return new WaitForSeconds(2.7f);

            StartCoroutine(Sucker_Machine_Tyres_Stop());

            GameObject.Find("sucker_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Sucker_Btn_G").GetComponent<SpriteRenderer>().enabled = true;
        }

        // Third stage drains water_Layer_3, then sends the machine away instead of re-enabling the
        // sucker button, so the sucker button stays off from here on.
        if (suck == 3)
        {
            yield return new WaitForSeconds(0.1f);

            GameObject.Find("cranes").GetComponent<AudioSource>().Play();

            iTween.RotateTo(GameObject.Find("s-2"),
             iTween.Hash("z", 76.99f,
                          "time", 5.7f,
                          "easetype", iTween.EaseType.linear,
                          "islocal", true));

            yield return new WaitForSeconds(5.7f);

            iTween.ShakeRotation(GameObject.Find("sucker"),
            iTween.Hash("z", -10f,
                         "time", 0.7f,
                         "easetype", iTween.EaseType.linear,
                         "islocal", true,
                         "looptype", iTween.LoopType.pingPong));

            yield return new WaitForSeconds(0.7f);

            GameObject.Find("cranes").GetComponent<AudioSource>().Stop();

            GameObject.Find("waters").GetComponent<AudioSource>().Play();

            GameObject.Find("water_p").GetComponent<ParticleSystem>().Play();

            yield return new WaitForSeconds(0.7f);

            iTween.FadeTo(GameObject.Find("water_Layer_3"),
                        iTween.Hash("alpha", 0,
                                    "time", 5.7f,
                                    "easetype", "easeInOutQuad"));

            iTween.ScaleTo(GameObject.Find("water_Layer_3"),
                                    iTween.Hash("x", 0.0f,
                                                "y", 0.0f,
                                                "time", 5.7f,
                                                "easetype", iTween.EaseType.linear,
                                                "islocal", true));

            yield return new WaitForSeconds(5.7f);

            GameObject.Find("waters").GetComponent<AudioSource>().Stop();

            GameObject.Find("water_p").GetComponent<ParticleSystem>().Stop();

            iTween.RotateTo(GameObject.Find("s-2"),
             iTween.Hash("z", 123.15f,
                          "time", 5.7f,
                          "easetype", iTween.EaseType.linear,
                          "islocal", true));

            yield return new WaitForSeconds(5.7f);

            // The machine drives off to x 30 while "round" drops to y 0.5, both over the same 2.7
            // s.
            iTween.MoveTo(GameObject.Find("sucker machine"), iTween.Hash("x", 30f, "y", -1.009358f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            iTween.MoveTo(GameObject.Find("round"), iTween.Hash("x", -13.3f, "y", 0.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            StartCoroutine(Sucker_Machine_Tyres());
            
            yield return new WaitForSeconds(2.7f);

            StartCoroutine(Sucker_Machine_Tyres_Stop());

            iTween.MoveTo(GameObject.Find("round"), iTween.Hash("x", -13.3f, "y", 0.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            // The background slides back to x 0 over 5.7 s, and "round2" then rises to y 3 once
            // that wait ends.
            iTween.MoveTo(GameObject.Find("BackGround"), iTween.Hash("x", 0f, "y", -0.84f, "time", 5.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(5.7f);

            iTween.MoveTo(GameObject.Find("round2"), iTween.Hash("x", -13.3f, "y", 3f, "time", 5.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
    }

    /// <summary>
    /// Same counter and button pattern as Sucker_Machine, but with four stages. Stages 1 to 3
    /// re-enable "Truck_Btn" when they finish. Stage 4 does not, so the truck button stays off
    /// afterwards.
    /// </summary>
    IEnumerator Truck_Move()
    {
        truck++;
        GameObject.Find("Truck_Btn").GetComponent<tk2dButton>().enabled = false;

        yield return new WaitForSeconds(0.1f);

        GameObject.Find("clicks").GetComponent<AudioSource>().Play();

        GameObject.Find("Truck_Btn_G").GetComponent<SpriteRenderer>().enabled = false;

        // Stage 1 drives the truck to x -14.6 over 5.7 s. The button comes back just before the
        // tyre stop is requested.
        if (truck == 1)
        {
            StartCoroutine(Truck_Machine_Tyres());

            iTween.MoveTo(GameObject.Find("Truck"), iTween.Hash("x", -14.6f, "y", -1.53986f, "time", 5.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(5.7f);

            GameObject.Find("Truck_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Truck_Btn_G").GetComponent<SpriteRenderer>().enabled = true;

            StartCoroutine(Truck_Machine_Tyres_Stop());
        }

        // Stage 2 moves only the background, to x -2.75. The tyres spin although the truck itself
        // stays put.
        if (truck == 2)
        {
            StartCoroutine(Truck_Machine_Tyres());

            iTween.MoveTo(GameObject.Find("BackGround"), iTween.Hash("x", -2.75f, "y", -0.84f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(2.7f);

            GameObject.Find("Truck_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Truck_Btn_G").GetComponent<SpriteRenderer>().enabled = true;

            StartCoroutine(Truck_Machine_Tyres_Stop());
        }

        // Stage 3 first turns "tool1" to z 0. It then nudges the truck to x -13.8 while the stone
        // tilts to z -12.55 and moves to x -3.75. Next the background slides to x -19.14 while the
        // stone carries on to x 12.76. The waits total 0.1 + 2.7 + 2.7 + 5.7 = 11.2 s.
        if (truck == 3)
        {
            yield return new WaitForSeconds(0.1f);

            iTween.RotateTo(GameObject.Find("tool1"),
            iTween.Hash("z", 0f,
                         "time", 2.7f,
                         "easetype", iTween.EaseType.linear,
                         "islocal", true));

            yield return new WaitForSeconds(2.7f);

            StartCoroutine(Truck_Machine_Tyres());

            iTween.MoveTo(GameObject.Find("Truck"), iTween.Hash("x", -13.8, "y", -1.53986f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            iTween.RotateTo(GameObject.Find("stone_onRoad"), iTween.Hash("z", -12.55, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            iTween.MoveTo(GameObject.Find("stone_onRoad"), iTween.Hash("x", -3.75, "y", -2.41f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(2.7f);

            iTween.MoveTo(GameObject.Find("BackGround"), iTween.Hash("x", -19.14, "y", -0.84f, "time", 5.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            iTween.MoveTo(GameObject.Find("stone_onRoad"), iTween.Hash("x", 12.76f, "y", -2.41f, "time", 5.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(5.7f);

            GameObject.Find("Truck_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Truck_Btn_G").GetComponent<SpriteRenderer>().enabled = true;

            StartCoroutine(Truck_Machine_Tyres_Stop());
        }

        // Stage 4 drives the truck to x -4.57 and pushes the stone to x 22.79 over 2.7 s. Then
        // "round2" drops to y 0.5 and "Next" moves to (-6, -1.5).
        if (truck == 4)
        {
            StartCoroutine(Truck_Machine_Tyres());

            iTween.MoveTo(GameObject.Find("Truck"), iTween.Hash("x", -4.57, "y", -1.53986f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            iTween.MoveTo(GameObject.Find("stone_onRoad"), iTween.Hash("x", 22.79f, "y", -2.41f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(2.7f);

            StartCoroutine(Truck_Machine_Tyres_Stop());

            iTween.MoveTo(GameObject.Find("round2"), iTween.Hash("x", -13.3f, "y", 0.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));

            iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", -6f, "y", -1.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        }
    }

    /// <summary>
    /// After 0.1 s, starts the "trucks" sound and a large negative z rotation on both truck tyres
    /// at a fixed speed of 200. The duration comes from that speed rather than a time value.
    /// Truck_Machine_Tyres_Stop is what cuts the spin off.
    /// </summary>
    IEnumerator Truck_Machine_Tyres()
    {
        yield return new WaitForSeconds(0.1f);

        GameObject.Find("trucks").GetComponent<AudioSource>().Play();
        iTween.RotateBy(GameObject.Find("truck_tyre_1"), iTween.Hash("z", -360f, "speed", 200f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateBy(GameObject.Find("truck_tyre_2"), iTween.Hash("z", -360f, "speed", 200f, "easetype", iTween.EaseType.linear, "islocal", true));
    }

    /// <summary>
    /// After 0.1 s, stops the "trucks" sound and every iTween on both truck tyres.
    /// Sucker_Machine_Tyres plays the same "trucks" source, so this also silences the sucker wheels
    /// if both machines are moving.
    /// </summary>
    IEnumerator Truck_Machine_Tyres_Stop()
    {
        yield return new WaitForSeconds(0.1f);

        GameObject.Find("trucks").GetComponent<AudioSource>().Stop();
        iTween.Stop(GameObject.Find("truck_tyre_1"));
        iTween.Stop(GameObject.Find("truck_tyre_2"));
    }

    /// <summary>
    /// Same as Truck_Machine_Tyres but for "tyre_s1" and "tyre_s2", with the same shared sound.
    /// </summary>
    IEnumerator Sucker_Machine_Tyres()
    {
        yield return new WaitForSeconds(0.1f);

        GameObject.Find("trucks").GetComponent<AudioSource>().Play();
        iTween.RotateBy(GameObject.Find("tyre_s1"), iTween.Hash("z", -360f, "speed", 200f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateBy(GameObject.Find("tyre_s2"), iTween.Hash("z", -360f, "speed", 200f, "easetype", iTween.EaseType.linear, "islocal", true));
    }

    /// <summary>
    /// Stops the shared "trucks" sound as well as the sucker tyres, so a truck still driving at
    /// that moment goes quiet too.
    /// </summary>
    IEnumerator Sucker_Machine_Tyres_Stop()
    {
        yield return new WaitForSeconds(0.1f);

        GameObject.Find("trucks").GetComponent<AudioSource>().Stop();
        iTween.Stop(GameObject.Find("tyre_s1"));
        iTween.Stop(GameObject.Find("tyre_s2"));
    }

    public void Next_Btn()
    {
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();

        // SceneManager.LoadScene finishes loading in the next frame, so the SceneNumber assignment
        // just below still happens before "LoadingScene" starts running.
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
        // Sets the static LoadingScene.SceneNumber to 5 for the loading scene to read.
        LoadingScene.SceneNumber = 5;
    }
}
