/*
 * Runs one tap-through scene: each step looks its objects up by name with GameObject.Find and
 * animates them with iTween, and coroutines wait out each tween before the next button is switched
 * on. Taps go bench, then hammer twice, then shop, then one of nine shop choices, then Next. Each
 * step turns off its own button and glow sprite and turns on the next one's, so the order is kept
 * by which buttons are enabled. The hammer counter is the only state carried between taps, and
 * Next_Btn leaves for a loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene_5 : MonoBehaviour {
    /// <summary>
    /// Counts hammer taps and chooses which crack Hammer_Btn works on. Unity serializes this public
    /// field, so its value at scene start comes from the inspector and is 0 by default.
    /// </summary>
    public int hammer ;
	// Use this for initialization
	void Start () {
        // The camera aspect is forced to 1.5 (3:2) whatever the screen shape, so the fixed local
        // positions used by every tween below line up the same on any device.
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Top); Camera.main.aspect = 1.5f;
        // Slides the button group in to local (10.67, 0.03) over 2.7 seconds at a constant rate.
        // Shop_Position later moves it out to x 19.
        iTween.MoveTo(GameObject.Find("Button"), iTween.Hash("x", 10.67f, "y", 0.03f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
        void Update () {
        // GetKeyDown is true only on the frame the key goes down, so holding Escape loads only
        // once.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Loads the scene one below the current one in build order, through the older
            // Application API rather than SceneManager.
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }
    /// <summary>
    /// Waits 0.1 seconds before the click sound and then disables the bench button and its glow. It
    /// waits the full 2.7 seconds of the bench_paste slide before enabling the hammer button, so
    /// the hammer cannot be tapped until the bench is in place.
    /// </summary>
    IEnumerator Bench_Come()  {
        yield return new WaitForSeconds(0.10f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Bench_Btn").GetComponent<tk2dButton>().enabled = false ;
        GameObject.Find("Bench_G").GetComponent<SpriteRenderer>().enabled = false ;
        iTween.MoveTo(GameObject.Find("bench_paste"), iTween.Hash("x", 7.33f, "y", 0.9824561f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(2.7f);
        GameObject.Find("Hammer_Btn").GetComponent<tk2dButton>().enabled = true ;
        GameObject.Find("Hammer_G").GetComponent<SpriteRenderer>().enabled = true ;
    }
    /// <summary>
    /// The first tap works on the lower crack and ends by enabling the hammer button again. The
    /// second works on the upper crack and enables the shop button instead, so the hammer stays off
    /// after that.
    /// </summary>
    IEnumerator Hammer_Btn()
    {
        // The button is switched off before the first wait, so a second tap during the 0.1 second
        // delay is not counted. Only the values 1 and 2 do anything; any tap after the second
        // leaves the counter above 2 and runs no branch.
        hammer++ ;
        GameObject.Find("Hammer_Btn").GetComponent<tk2dButton>().enabled = false;
        yield return new WaitForSeconds(0.10f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Hammer_G").GetComponent<SpriteRenderer>().enabled = false;
        if (hammer == 1)  {
            // The hammer slides into place over 2.7 seconds, and the wait that follows matches it,
            // so the sound and shaking start only once it has arrived.
            iTween.MoveTo(GameObject.Find("hymer_down_crack"), iTween.Hash("x", 10.14f, "y", -0.62f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(2.7f);
            GameObject.Find("hammers").GetComponent<AudioSource>().Play();
            // A 0.1 second rotation to z 5 with pingPong loops back and forth with no end, which
            // gives the shaking while the crack shrinks.
            iTween.RotateTo(GameObject.Find("hymer_down_crack"), iTween.Hash("z", 5.0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
            // The crack shrinks to scale 0 over 7 seconds. The 7 second wait below matches it, so
            // the sound stops and the hammer leaves just as the crack vanishes.
            iTween.ScaleTo(GameObject.Find("crack_down"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 7.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(7f);
            iTween.MoveTo(GameObject.Find("hymer_down_crack"), iTween.Hash("x", 16.0f, "y", 0.9824561f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("hammers").GetComponent<AudioSource>().Stop();
            // Enabling the hammer button here is what allows the second tap. It comes about 0.1 +
            // 2.7 + 7 = 9.8 seconds after the first tap.
            GameObject.Find("Hammer_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Hammer_G").GetComponent<SpriteRenderer>().enabled = true;
        }
        // Mirrors the first branch with the upper hammer and crack. It ends by enabling the shop
        // button in place of the hammer button.
        if (hammer == 2)  {
            iTween.MoveTo(GameObject.Find("hammer_up_crack"), iTween.Hash("x", 9.28f, "y", 1.71f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(2.7f);
            GameObject.Find("hammers").GetComponent<AudioSource>().Play();
            iTween.RotateTo(GameObject.Find("hammer_up_crack"), iTween.Hash("z", 5.0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(GameObject.Find("crack_up"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 7.0f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(7f);
            // The hammer leaves to x 16 at the same y that bench_paste is moved to.
            iTween.MoveTo(GameObject.Find("hammer_up_crack"), iTween.Hash("x", 16.0f, "y", 0.9824561f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("hammers").GetComponent<AudioSource>().Stop();
            GameObject.Find("Shop_Btn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Shop_G").GetComponent<SpriteRenderer>().enabled = true;
        }
    }
    /// <summary>
    /// Disables the shop button and glow, then moves the shop into place while rotating it to z 0,
    /// both over the same 2.7 seconds. Only after that wait does the button group slide out to x 19
    /// and Grid_Shop slide in, so the two sets never overlap on screen.
    /// </summary>
    IEnumerator Shop_Position() {
        yield return new WaitForSeconds(0.10f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Shop_Btn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Shop_G").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("shop"), iTween.Hash("x", 11.62f, "y", 1.56f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("shop"), iTween.Hash("z", 0.0f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(2.7f);
        iTween.MoveTo(GameObject.Find("Button"), iTween.Hash("x", 19.0f, "y", 0.03f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Grid_Shop"), iTween.Hash("x", 9.01f, "y", -1.12f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// Reveals shop_1, grows it to (1.2, 1.4) over 0.7 seconds, then settles it at (0.8, 1.0) over
    /// 0.1 seconds. Nothing here disables a button, so more than one shop choice can be revealed,
    /// and each choice sends Next to the same spot.
    /// </summary>
    IEnumerator Active_Shop_1() {
        yield return new WaitForSeconds(0.10f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("shop_1").GetComponent<SpriteRenderer>().enabled = true ;
        iTween.ScaleTo(GameObject.Find("shop_1"), iTween.Hash("x", 1.2f, "y", 1.4f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.7f);
        // The 0.7 second wait above lets the growth finish before this shorter tween sets the
        // final scale.
        iTween.ScaleTo(GameObject.Find("shop_1"), iTween.Hash("x", 0.8f, "y", 1.0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        // Brings Next in to local (14.23, -1.5), which makes leaving the scene possible only after
        // some shop choice.
        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 14.23f, "y", -1.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// Same steps as Active_Shop_1, applied to shop_2.
    /// </summary>
    IEnumerator Active_Shop_2() {
        yield return new WaitForSeconds(0.10f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("shop_2").GetComponent<SpriteRenderer>().enabled = true;
        iTween.ScaleTo(GameObject.Find("shop_2"), iTween.Hash("x", 1.2f, "y", 1.4f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.7f);
        iTween.ScaleTo(GameObject.Find("shop_2"), iTween.Hash("x", 0.8f, "y", 1.0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 14.23f, "y", -1.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// Same steps as Active_Shop_1, applied to shop_3.
    /// </summary>
    IEnumerator Active_Shop_3()
    {
        yield return new WaitForSeconds(0.10f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("shop_3").GetComponent<SpriteRenderer>().enabled = true;
        iTween.ScaleTo(GameObject.Find("shop_3"), iTween.Hash("x", 1.2f, "y", 1.4f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.7f);
        iTween.ScaleTo(GameObject.Find("shop_3"), iTween.Hash("x", 0.8f, "y", 1.0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 14.23f, "y", -1.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// Same steps as Active_Shop_1, applied to shop_4.
    /// </summary>
    IEnumerator Active_Shop_4() {
        yield return new WaitForSeconds(0.10f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("shop_4").GetComponent<SpriteRenderer>().enabled = true;
        iTween.ScaleTo(GameObject.Find("shop_4"), iTween.Hash("x", 1.2f, "y", 1.4f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.7f);
        iTween.ScaleTo(GameObject.Find("shop_4"), iTween.Hash("x", 0.8f, "y", 1.0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 14.23f, "y", -1.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// Same steps as Active_Shop_1, applied to shop_5.
    /// </summary>
    IEnumerator Active_Shop_5() {
        yield return new WaitForSeconds(0.10f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("shop_5").GetComponent<SpriteRenderer>().enabled = true;
        iTween.ScaleTo(GameObject.Find("shop_5"), iTween.Hash("x", 1.2f, "y", 1.4f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.7f);
        iTween.ScaleTo(GameObject.Find("shop_5"), iTween.Hash("x", 0.8f, "y", 1.0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 14.23f, "y", -1.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// Same steps as Active_Shop_1, applied to shop_6.
    /// </summary>
    IEnumerator Active_Shop_6() {
        yield return new WaitForSeconds(0.10f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("shop_6").GetComponent<SpriteRenderer>().enabled = true;
        iTween.ScaleTo(GameObject.Find("shop_6"), iTween.Hash("x", 1.2f, "y", 1.4f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.7f);
        iTween.ScaleTo(GameObject.Find("shop_6"), iTween.Hash("x", 0.8f, "y", 1.0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 14.23f, "y", -1.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// Same steps as Active_Shop_1, applied to shop_7.
    /// </summary>
    IEnumerator Active_Shop_7() {
        yield return new WaitForSeconds(0.10f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("shop_7").GetComponent<SpriteRenderer>().enabled = true;
        iTween.ScaleTo(GameObject.Find("shop_7"), iTween.Hash("x", 1.2f, "y", 1.4f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.7f);
        iTween.ScaleTo(GameObject.Find("shop_7"), iTween.Hash("x", 0.8f, "y", 1.0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 14.23f, "y", -1.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// Same steps as Active_Shop_1, applied to shop_8.
    /// </summary>
    IEnumerator Active_Shop_8() {
        yield return new WaitForSeconds(0.10f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("shop_8").GetComponent<SpriteRenderer>().enabled = true;
        iTween.ScaleTo(GameObject.Find("shop_8"), iTween.Hash("x", 1.2f, "y", 1.4f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.7f);
        iTween.ScaleTo(GameObject.Find("shop_8"), iTween.Hash("x", 0.8f, "y", 1.0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 14.23f, "y", -1.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// Same steps as Active_Shop_1, applied to shop_9.
    /// </summary>
    IEnumerator Active_Shop_9() {
        yield return new WaitForSeconds(0.10f);
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("shop_9").GetComponent<SpriteRenderer>().enabled = true;
        iTween.ScaleTo(GameObject.Find("shop_9"), iTween.Hash("x", 1.2f, "y", 1.4f, "time", 0.7f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.7f);
        iTween.ScaleTo(GameObject.Find("shop_9"), iTween.Hash("x", 0.8f, "y", 1.0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 14.23f, "y", -1.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// Unlike the coroutines, this runs at once with no 0.1 second delay. It is public and returns
    /// void.
    /// </summary>
    public void Next_Btn()
    {
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        // In single mode, LoadScene does not switch scenes until the current frame ends.
        SceneManager.LoadScene("LoadingScene");
        // Because the switch waits for the frame to end, this static is set before the loading
        // scene's objects start, even though it comes after the call.
        LoadingScene.SceneNumber = 7;
    }

}
