/*
 * Runs the pause menu and the control-scheme picker. The chosen scheme is kept in the "Controls"
 * preference (1 buttons, 2 steering, 3 tilt). Each option handler writes that preference and
 * switches on the matching on-screen inputs, while Update reads it again every frame to keep the
 * three tick marks in step. Pausing sets the static isGamePaused flag and freezes time through
 * Time.timeScale. Resume, restart and home each set the scale back to 1, because the time scale
 * carries over into a newly loaded scene.
 */
using UnityEngine;
public class PauseMenuScript : MonoBehaviour {
    public GameObject PauseDialog;
    /// <summary>
    /// Static, so other scripts can read the pause state without holding a reference to this
    /// component.
    /// </summary>
    public static bool isGamePaused;
    public GameObject buttonsTick;
    public GameObject steeringTick;
    public GameObject TiltTick;
    public GameObject LeftButton;
    public GameObject RightButton;

    public GameObject buttonopotionimage;
    public GameObject steeringoptionimage;
    public GameObject Tiltoptionimage;
    public GameObject Steering;
    public GameObject cncontrolcamera;
    bool isplayeractive;

    void Start () {
        isGamePaused = false;
        // Writes 1 before reading it, so every scene start begins on the buttons scheme.
        PlayerPrefs.SetInt("Controls", 1);
        if(PlayerPrefs.GetInt("Controls") == 1){
            buttonsTick.SetActive(true);
            steeringTick.SetActive(false);
            TiltTick.SetActive (false);
        }
    }
	
	void Update () {
        // Values other than 1, 2 or 3 match no branch and leave the ticks as they were.
        int controls = PlayerPrefs.GetInt("Controls");
        print(controls);
        if(controls == 1){
            buttonsTick.SetActive(true);
            steeringTick.SetActive(false);
            TiltTick.SetActive (false);
        }
        else if(controls == 2){
            steeringTick.SetActive(true);
            buttonsTick.SetActive(false);
            TiltTick.SetActive (false);
        }
        else if(controls == 3){
            buttonsTick.SetActive(false);
            steeringTick.SetActive(false);
            TiltTick.SetActive (true);
        }
    }

    public void ButtonsOptionClicked()
    {
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
        steeringTick.SetActive(false);
        buttonsTick.SetActive(true);

        TiltTick.SetActive (false);
        Steering.SetActive(false);

        // The left and right buttons are visible only under the buttons scheme, and the steering
        // wheel only under steering.
        LeftButton.SetActive(true);
        RightButton.SetActive(true);

        PlayerPrefs.SetInt("Controls", 1);
    }

    public void SteeringOptionClicked()
    {
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
        steeringTick.SetActive(true);
        buttonsTick.SetActive(false);

        TiltTick.SetActive (false);
        Steering.SetActive(true);

        LeftButton.SetActive(false);
        RightButton.SetActive(false);

        PlayerPrefs.SetInt("Controls", 2);
    }

    public void TiltOptionClicked()
    {
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
        steeringTick.SetActive(false);
        buttonsTick.SetActive(false);

        TiltTick.SetActive (true);
        Steering.SetActive(false);
        
        // Only the tilt option also switches the vehicle input component into tilt mode.
        FindObjectOfType<EVP.VehicleStandardInput>().SetTilt();

        LeftButton.SetActive(false);
        RightButton.SetActive(false);

        PlayerPrefs.SetInt("Controls", 3);
    }

    public void ShowPauseDailog()
    {
        PauseDialog.SetActive(true);
        // A scale of 0 stops physics and time-scaled movement while the dialog is open.
        Time.timeScale = 0;        
    }

    public void HidePauseDialog()
    {
        PauseDialog.SetActive(false);
        Time.timeScale = 1;
    }

    public void PauseButtonClicked()
    {
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
        isGamePaused = true;
        ShowPauseDailog();

        // Shows a Unity Ads advert when one is loaded, otherwise falls back to the Google Mobile
        // Ads interstitial.
        if(UnityEngine.Advertisements.Advertisement.IsReady())
        {
            UnityEngine.Advertisements.Advertisement.Show();
        }
        else
        {
         FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();           
        }
    }

    public void ResumeButtonClicked() 
    {
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		Time.timeScale=1;
        isGamePaused = false;
        HidePauseDialog();
        FindObjectOfType<GameplayScript>().ShowControls();
    }
    public void RestartButtonClicked()
    {
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
        isGamePaused = false;
		Time.timeScale=1;
        // Reloads the current scene by its build index.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void HomeButtonClicked()
    {
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
        isGamePaused = false;
		Time.timeScale=1;
        FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
        Application.LoadLevel("MainMenu");
    }
}
