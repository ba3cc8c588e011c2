/*
 * Drives the end-of-level, pause and ad dialogs for a gameplay scene and exposes itself through
 * the static instance set in Awake. Success and failure share the diaCalled guard, so only the
 * first of them after a scene load shows a panel, plays a clip and schedules timer, which freezes
 * Time.timeScale two seconds later. Pause and time-up schedule the same freeze without the guard.
 * Success also advances per-group unlock counters in PlayerPrefs. Resume cancels a pending freeze,
 * and restart and next restore time scale or reload the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using KetosGames.SceneTransition;
using System.Net.NetworkInformation;
using Analytics;

public class GameDialogsFM01 : MonoBehaviour
{
    private bool adsCheck;
    public static bool rateUsFlag;
    public GameObject successPanel, failedPanel, pausedPanel, GameControls, commercialpanel;
    /// <summary>
    /// Reset to false in Start and set by the success and failure dialogs.
    /// </summary>
    public static bool isGameOver;
    public static bool ads;

    public GameObject PauseBtn, mobileControls;

    public AudioClip lvlComplete;
    public AudioClip lvlFail;
    public AudioClip buttonSound;

    public GameObject RccCanvas;
    public GameObject flybtn;
    public GameObject flycar;
    public GameObject robot;
    public GameObject MinimapCanvas;

    public static GameDialogsFM01 instance = null;
    void Awake()
    {
        instance = this;

    }

    public GameObject[] RccCar;
    public GameObject[] effects;

    /// <summary>
    /// Set by whichever of Dia_Success or Dia_Failed runs first; a fresh component after a scene
    /// load starts it false again.
    /// </summary>
    bool diaCalled;
    bool levelStart;
    
    void Start()
    {
        
        isGameOver = false;
        diaCalled = false;
        levelStart = false;
        rateUsFlag = false;
    }
    public void ClearUI()
    {
        if (Gun.drawGui)
        {
            Gun.drawGui = false;
        }
        PauseBtn.SetActive(false);
        if (GameControls != null)
        {
            GameControls.SetActive(false);
        }
    }

    public void ShowUI()
    {

        if (!Gun.drawGui)
        {
            Gun.drawGui = true;
        }
        if (PauseBtn != null)
        {
            PauseBtn.SetActive(true);
        }
    }
    public void PlayGame()
    {

    }
    public void HideBanner()
    {
        
    }
    public void ShowAdd()
    {
        AdCalling.showAd("gp");
    }

    public void Dia_CommercialBreak()
    {
        ClearUI();
        commercialpanel.SetActive(true);
        if (rateUsFlag)
        {
            rateUsFlag = false;
        }
    }

    public void Dia_Success()
    {
        // GameManager1 sets this key to 1 on application quit; success, time-up and restart set it
        // back to 0.
        PlayerPrefs.SetInt("InventoryStoredToLoad", 0);
        Debug.Log("misionsucess");
        Debug.Log("Tank2" + PlayerPrefs.GetInt("Tank2"));
        Debug.Log("CurrLevelIndex" + GlobalScripts.CurrLevelIndex);
        if (!diaCalled)
        {
            diaCalled = true;
            isGameOver = true;
            ClearUI();

            GetComponent<AudioSource>().PlayOneShot(lvlComplete);
            successPanel.SetActive(true);
            if (Facebook.Unity.FB.IsInitialized)
                Facebook.Unity.FB.LogAppEvent("Level" + GlobalScripts.CurrLevelIndex + "Sucess", 1.0f);
            MonoSingleton<Flurry>.Instance.LogEvent("Level-" + GlobalScripts.CurrLevelIndex + "-Sucess");
			// Tank1 holds the next unlocked level of the first group, 1-based, and only moves when
			// the level just cleared is the highest unlocked one, e.g. index 3 with Tank1 at 4
			// stores 5, while replaying index 1 leaves it unchanged.
			if (GlobalScripts.CurrLevelIndex >= 0 && GlobalScripts.CurrLevelIndex <= 9)
			{
				if (GlobalScripts.CurrLevelIndex == 0 && PlayerPrefs.GetInt("Tank1") == 1)
				{
					PlayerPrefs.SetInt("Tank1", GlobalScripts.CurrLevelIndex + 2);
				}
				else if (GlobalScripts.CurrLevelIndex + 1 == PlayerPrefs.GetInt("Tank1"))
				{
					PlayerPrefs.SetInt("Tank1", GlobalScripts.CurrLevelIndex + 2);
				}
			}
			Debug.Log("levelopen" + PlayerPrefs.GetInt("LevelOpen"));
			
			Debug.Log("levelopenafter" + PlayerPrefs.GetInt("LevelOpen"));
			// Same rule with an offset of 10, e.g. index 12 with Tank2 at 3 (12 - 9) stores 4.
			if (GlobalScripts.CurrLevelIndex >= 10 && GlobalScripts.CurrLevelIndex <= 19)
			{
				Debug.Log("inCurrLevelIndex" + GlobalScripts.CurrLevelIndex);
				if (GlobalScripts.CurrLevelIndex == 10 && PlayerPrefs.GetInt("Tank2") == 1)
				{
					PlayerPrefs.SetInt("Tank2", GlobalScripts.CurrLevelIndex - 10 + 2);
				}
				else if (GlobalScripts.CurrLevelIndex - 9 == PlayerPrefs.GetInt("Tank2"))
				{
					PlayerPrefs.SetInt("Tank2", GlobalScripts.CurrLevelIndex - 10 + 2);
				}
			}
			// Same rule for the third group with an offset of 20.
			if (GlobalScripts.CurrLevelIndex >= 20 && GlobalScripts.CurrLevelIndex<= 29)
			{
				if (GlobalScripts.CurrLevelIndex == 20 && PlayerPrefs.GetInt("Tank3") == 1)
				{
					PlayerPrefs.SetInt("Tank3", GlobalScripts.CurrLevelIndex - 20 + 2);
				}
				else if (GlobalScripts.CurrLevelIndex - 19 == PlayerPrefs.GetInt("Tank3"))
				{
					PlayerPrefs.SetInt("Tank3", GlobalScripts.CurrLevelIndex - 20 + 2);
				}
			}
			// Indices 30 to 39 use Tank4, with an offset of 30.
			if (GlobalScripts.CurrLevelIndex >= 30 && GlobalScripts.CurrLevelIndex <= 39)
			{
				if (GlobalScripts.CurrLevelIndex == 30 && PlayerPrefs.GetInt("Tank4") == 1)
				{
					PlayerPrefs.SetInt("Tank4", GlobalScripts.CurrLevelIndex - 30 + 2);
				}
				else if (GlobalScripts.CurrLevelIndex - 29 == PlayerPrefs.GetInt("Tank4"))
				{
					PlayerPrefs.SetInt("Tank4", GlobalScripts.CurrLevelIndex - 30 + 2);
				}
			}
			PauseBtn.SetActive(false);
            // Invoke runs on scaled time, so the freeze only fires if timeScale is still above
            // zero when the two seconds pass.
            Invoke("timer", 2f);
            AdCalling.showAd("gp");
        }
    }

    public void Dia_Resume()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        ShowUI();
        PauseBtn.SetActive(true);
        CancelInvoke("timer");
        if (pausedPanel != null)
        {
            pausedPanel.SetActive(false);
        }
    }
    public void timer()
    {
        // Only Btn_Resume, Btn_Restart, the GameManager1 taps and closeCAdds set timeScale back.
        // Dia_Resume and Btn_Resume cancel a freeze that is still pending.
        Time.timeScale = 0;
    }

    public void Dia_Failed()
    {
        // Stops the main camera audio on every call, even when the guard below blocks a second
        // failure; Btn_Resume restarts it.
        if (Camera.main && Camera.main.GetComponent<AudioSource>() != null)
        {
            Camera.main.GetComponent<AudioSource>().Stop();
        }

        if (!diaCalled)
        {
            diaCalled = true;
            isGameOver = true;
            GetComponent<AudioSource>().PlayOneShot(lvlFail);
            if (GameControls != null)
            {
                GameControls.SetActive(false);
            }
            ClearUI();
            failedPanel.SetActive(true);
            // Counts failures from 1 up to 4 and then wraps, e.g. a stored 4 is reset to 0 on the
            // next failure.
            if (PlayerPrefs.GetInt(("onfail"), 0) > 3)
            {
                PlayerPrefs.SetInt("onfail", 0);
            }
            else { PlayerPrefs.SetInt("onfail", PlayerPrefs.GetInt("onfail", 0) + 1); }
            PauseBtn.SetActive(false);
            Invoke("timer", 2f);
            AdCalling.showAd("gp");
        }
        // Outside the guard, so each call logs a failure event even after the dialog has been
        // shown.
        if (Facebook.Unity.FB.IsInitialized)
            Facebook.Unity.FB.LogAppEvent("Level" + GlobalScripts.CurrLevelIndex + "Failed ", 1.0f);
        MonoSingleton<Flurry>.Instance.LogEvent("Level-" + GlobalScripts.CurrLevelIndex + "-Failed");
    }

    public void Dia_Paused()
    {
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		// No diaCalled guard here, so repeated pauses each schedule another freeze.
		Invoke ("timer", 2f);
		if (GameControls != null) {
			GameControls.SetActive (false);
		}
		pausedPanel.SetActive (true);
		ClearUI ();
		AdCalling.showAd ("selection");
    }

    public void Dia_TimesUp()
    {
        PlayerPrefs.SetInt("InventoryStoredToLoad", 0);
        // Stops only coroutines started on this component.
        StopAllCoroutines();
        Invoke("timer", 2);
        if (GameControls != null)
        {
            GameControls.SetActive(false);
        }
        PauseBtn.SetActive(false);
        ClearUI();
        failedPanel.SetActive(true);
        ShowAdd();
    }
    public void Btn_Main()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
    }

    public void Btn_Restart()
    {
        PlayerPrefs.SetInt("InventoryStoredToLoad", 0);
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        Time.timeScale = 1.0f;


    }
    public void Btn_Next()
    {
        Debug.Log("Next Press");
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        GlobalScripts.CurrLevelIndex += 1;
        // Level index wraps after 13, e.g. 13 becomes 14 and is reset to 0; both branches reload
        // the current scene.
        if (GlobalScripts.CurrLevelIndex >= 14)
        {
            GlobalScripts.CurrLevelIndex = 0;
            Application.LoadLevel(Application.loadedLevel);
        }
        else
        {
            Application.LoadLevel(Application.loadedLevel);
        }
    }

    public void Btn_Resume()
    {
        print("btn_resue");
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        PauseBtn.SetActive(true);
        CancelInvoke("timer");

        Time.timeScale = 1.0f;
		// Restarts the camera audio that Dia_Failed stops.
		if (GameObject.FindWithTag("MainCamera") != null && GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>() != null)
		{
			GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>().Play();
		}
	}

	public void resetLevel(){
		Debug.Log ("Restet");
		// SceneManager.LoadScene completes on the next frame, so StartGame below runs on the
		// GameManager1 of the scene being left.
		SceneManager.LoadScene ("GamePlay");
		GameManager1.instance.StartGame ();
	}
}
