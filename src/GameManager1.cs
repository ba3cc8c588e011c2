/*
 * Runs the start and end flow of a gameplay scene on top of GameDialogsFM01. Start waits half a
 * second of game time, then shows the play button and freezes time; StartGame unfreezes it and
 * turns on the car canvas. Success and failure come through delayed Invoke wrappers that call the
 * dialog methods. Tap handlers for resume, restart, main menu and next hide the large banner when
 * one exists before delegating. Rate-prompt bookkeeping combines the Rated and RateSeen
 * PlayerPrefs keys with the addcall counter.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Analytics;
using KetosGames.SceneTransition;

public class GameManager1 : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; GameDialogsFM01.resetLevel reaches the current instance through it.
    /// </summary>
    public static GameManager1 instance;

    public GameObject maincamera;
    public GameObject tourCamera;
    public GameObject PlayButton;
    public GameObject AttemptImage;
    public GameObject skipButton;

    public GameObject CAdd;
    public float TimeDelay;
    public AudioClip buttonSound;
    bool GamePlayed;
    /// <summary>
    /// Incremented only by ShowAltAdds, which ShowAltAddsAfter schedules.
    /// </summary>
    int addcall;
    float time;
    public Text attempText;
    public GameObject obj1, water, obj2;
    /// <summary>
    /// Set by the first restart tap; reset in Awake of the reloaded scene's instance.
    /// </summary>
    bool restart;
    public GameObject ContinueBtn;

    private void Awake()
    {
        
        restart = false;
        addcall = 0;
        instance = this;
    }

    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine; the wait uses scaled time, so it assumes
    /// timeScale is not already zero.
    /// </summary>
    IEnumerator Start()
    {
        yield return new WaitForSeconds(0.5f);
        
        Debug.Log("dgdghdfsuigy");
        StratGameAfterIntro();
        Debug.Log("dgdghdfsuigy");
    }

    public void StratGameAfterIntro()
    {
        GameDialogsFM01.instance.RccCanvas.SetActive(false);
        Debug.Log("dgdghdfsuigy");
        PlayButton.SetActive(true);
        GameDialogsFM01.instance.PauseBtn.SetActive(true);
        Debug.Log("dgdghdfsuigy");
        // Time stays frozen until StartGame, a resume, restart or closeCAdds sets it back to 1.
        Time.timeScale = 0f;
    }
    public void HideAttempts()
    {

        AttemptImage.SetActive(false);
    }
    void Update()
    {
        

    }

    public void closeCAdds()
    {
        // Mobile controls come back only when obj1 is active, while the ad panel, pause button and
        // time scale are always restored.
        if (obj1.activeInHierarchy)
        {
            if (GameDialogsFM01.instance.mobileControls != null)
            {
                GameDialogsFM01.instance.mobileControls.SetActive(true);
            }
            
        }
        
        CAdd.SetActive(false);
        GameDialogsFM01.instance.PauseBtn.SetActive(true);
        Time.timeScale = 1;
        
    }

    public void ShowAltAdds()
    {
        addcall++;
    }

    public void ShowAltAddsAfter()
    {
        GameDialogsFM01.instance.mobileControls.SetActive(false);
        GameDialogsFM01.instance.PauseBtn.SetActive(false);
        
        // On the second and fifth count, while RateSeen is under 2 and Rated is not 1,
        // OnSuccessRate is scheduled in place of ShowAltAdds, so addcall is not incremented that
        // round, e.g. addcall 2, RateSeen 0, Rated 0 schedules OnSuccessRate.
        if (addcall == 2 && PlayerPrefs.GetInt("RateSeen", 0) < 2)
        {
            if (PlayerPrefs.GetInt("Rated", 0) == 1)
            {
                Invoke("ShowAltAdds", 5f);
            }
            else
            {
                print("rateShow");
                Invoke("OnSuccessRate", 5f);
            }

        }
        else if (addcall == 5 && PlayerPrefs.GetInt("RateSeen", 0) < 2)
        {
            if (PlayerPrefs.GetInt("Rated", 0) == 1)
            {
                Invoke("ShowAltAdds", 5f);
            }
            else
            {
                Invoke("OnSuccessRate", 5f);
            }
        }
        else
        {
            Invoke("ShowAltAdds", 5f);
        }
    }

    public void StartGame()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        StartTheGamePlay();
        GameDialogsFM01.instance.RccCanvas.SetActive(true);
    }

    void StartTheGamePlay()
    {
        Time.timeScale = 1;
        GameDialogsFM01.instance.ShowUI();
        GamePlayed = true;
       
    }

    public void OnFailAfter(float time)
    {
        // The delay is in scaled seconds, so a frozen timeScale holds the failure dialog back.
        Invoke("OnFail", time);
    }

    public void OnFail()
    {
        GameDialogsFM01.instance.Dia_Failed();
    }

    public void OnSuccess()
    {
        GameDialogsFM01.instance.Dia_Success();
    }

    /// <summary>
    /// The two overloads differ in delay (2 versus 5 seconds); the second also hides mobile
    /// controls and, when NoNext is true, the continue button.
    /// </summary>
    public void OnSuccessAfter()
    {
        GameDialogsFM01.instance.PauseBtn.SetActive(false);
        Invoke("OnSuccess", 2f);
    }
    public void OnSuccessAfter(bool NoNext)
    {
        if (NoNext)
        {
            ContinueBtn.SetActive(false);
        }
        GameDialogsFM01.instance.mobileControls.SetActive(false);
        GameDialogsFM01.instance.PauseBtn.SetActive(false);
        Invoke("OnSuccess", 5f);
    }

    public void OnRated()
    {
        // Dia_CommercialBreak clears this flag again.
        GameDialogsFM01.rateUsFlag = true;
        PlayerPrefs.SetInt("Rated", 1);
        AGameUtils.rateUsLink();
    }

    public void OnLater()
    {
        // Once RateSeen reaches 2, both rate branches in ShowAltAddsAfter stop being taken.
        PlayerPrefs.SetInt("RateSeen", PlayerPrefs.GetInt("RateSeen", 0) + 1);
    }
    public void OnSuccessRate()
    {
    }

    public void OnTapPause()
    {
        GameDialogsFM01.instance.ClearUI();
        GameDialogsFM01.instance.Dia_Paused();
    }

    public void OnTapResume()
    {
        if(AdsManagerMainMenu.big_bannerView != null)
        {
            AdsManagerMainMenu.instance.hide_Big_banner();
        }
        
        // Restores time first; Dia_Resume then cancels any freeze still pending from the pause
        // dialog.
        Time.timeScale = 1;
        GameDialogsFM01.instance.Dia_Resume();
        AdsManagerMainMenu.instance.request_smart_banner();
    }

    public void OnTapRestart()
    {
		if (AdsManagerMainMenu.big_bannerView != null)
		{
			AdsManagerMainMenu.instance.hide_Big_banner();
		}
		// Repeated taps before the reload completes trigger only one scene load and one analytics
		// event.
		if (!restart)
        {
            restart = true;
            Time.timeScale = 1f;
            GameDialogsFM01.instance.Btn_Restart();
            SceneLoader.LoadScene(SceneManager.GetActiveScene().name);
            if (Facebook.Unity.FB.IsInitialized)
                Facebook.Unity.FB.LogAppEvent("Level" + GlobalScripts.CurrLevelIndex + "Restart ", 1.0f);
            MonoSingleton<Flurry>.Instance.LogEvent("Level-" + GlobalScripts.CurrLevelIndex + "-Restart");
        }
    }

    public void OnTapMain()
    {
		if (AdsManagerMainMenu.big_bannerView != null)
		{
			AdsManagerMainMenu.instance.hide_Big_banner();
		}
		GameDialogsFM01.instance.Btn_Main();
        SceneLoader.LoadScene("MainMenu");

    }

    public void OnTapNext()
    {
		if (AdsManagerMainMenu.big_bannerView != null)
		{
			AdsManagerMainMenu.instance.hide_Big_banner();
		}
		GameDialogsFM01.instance.Btn_Next();
        // Btn_Next has already started the reload; time scale is restored so the new scene is not
        // frozen.
        Time.timeScale = 1.0f;
    }

    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("InventoryStoredToLoad", 1);
        
    }
}
