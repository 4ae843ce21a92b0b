using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ExitPopUp : MonoBehaviour
{
    public GameObject ExitPopBg;
    public GameObject playOfMainPage, rateOfMainPage, moreFunOfMainPage;
    public AudioSource buttonAudioSource;
    public AudioClip buttonClickSound;

    // for android
    public string RateUs_Android, MoreFun_Android;

    //for iOS
    public string RateUs_iOS, MoreFun_iOS;

    //Random ExitPopUp colors
    public Color[] arrayOfColors = new Color[7];



    // Use this for initialization
    void Start()
    {
        ExitPopBg.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape) && !ExitPopBg.activeSelf)
        {

            ExitPopBg.GetComponent<Image>().color = arrayOfColors[Random.Range(0, arrayOfColors.Length)];
            Debug.Log("Exit Button Pressed");
            ExitPopBg.SetActive(true);

            if (playOfMainPage != null)
            {
                playOfMainPage.SetActive(false);
            }
            if (rateOfMainPage != null)
            {
                rateOfMainPage.SetActive(false);
            }
            if (moreFunOfMainPage != null)
            {
                moreFunOfMainPage.SetActive(false);
            }
        }
    }
    public void YesButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
        Debug.Log("yes");


        Application.Quit();

    }
    public void NoButton()
    {
        Debug.Log("NO");
        buttonAudioSource.PlayOneShot(buttonClickSound);
        ExitPopBg.GetComponent<Image>().color = Color.white;


        ExitPopBg.SetActive(false);
        if (playOfMainPage != null)
        {
            playOfMainPage.SetActive(true);
        }
        if (rateOfMainPage != null)
        {
            rateOfMainPage.SetActive(true);
        }
        if (moreFunOfMainPage != null)
        {
            moreFunOfMainPage.SetActive(true);
        }
    }

    public void rateButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
#if UNITY_WEBGL

#elif UNITY_EDITOR

#elif UNITY_ANDROID
		Application.OpenURL(RateUs_Android);

#elif UNITY_IPHONE
		Application.OpenURL(RateUs_iOS);

#endif
    }
    public void moreFunButton()
    {
        buttonAudioSource.PlayOneShot(buttonClickSound);
#if UNITY_WEBGL

#elif UNITY_EDITOR

#elif UNITY_ANDROID
		Application.OpenURL(MoreFun_Android);

#elif UNITY_IPHONE
		Application.OpenURL(MoreFun_iOS);

#endif
    }

}
