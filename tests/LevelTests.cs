/*
 * Loads GamePlay before every test and works the level through the static instances of
 * GameManager1, GameDialogsFM01, CarManager and CameraController, checking active objects,
 * Time.timeScale, PlayerPrefs and captured output. UnityHost.Run runs round(seconds × 64) frames,
 * and each frame adds 1/64 × timeScale to scaled time. Timed work therefore comes due only after
 * StartGame sets timeScale to 1. Several tests run just short of a delay and then just past it,
 * which pins where the delay falls.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The jobs of a level, through the example's GamePlay scene.</summary>
public class LevelTests : GameTest
{
    public LevelTests() => LoadLevel();

    /// <summary>
    /// Transform.Find gives null for a missing child name, so Assert.Same then fails instead of
    /// throwing.
    /// </summary>
    static Transform Point(int car, string name) => Cars[car].transform.Find(name);

    [Fact]
    public void LevelStartsFrozenBehindPlayWithTheFirstCarInControl()
    {
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Manager.PlayButton.activeSelf);
        Assert.False(Dialogs.RccCanvas.activeSelf);
        Assert.Equal(new[] { true, false, false }, Cars.Select(c => c.GetComponent<RCC_CarControllerV3>().enabled));
        Assert.Equal(new[] { true, false, false }, Cars.Select(c => c.GetComponent<CollisionCount>().enabled));
        Assert.Same(Point(0, "FrontCamera (1)"), Follow.target);
    }

    [Fact]
    public void PlayRunsTheGameWithPauseButtonAndCarControls()
    {
        Manager.StartGame();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Dialogs.PauseBtn.activeSelf);
        Assert.True(Dialogs.RccCanvas.activeSelf);
    }

    [Fact]
    public void SwitchingCarWrapsAtBothEndsAndMovesTheCamera()
    {
        // Backward from car 0 wraps to car 2, and forward from there wraps back to 0.
        CarManager.CarManagerInstance.OnCarSwitchClickedBackward();
        Assert.Equal(new[] { false, false, true }, Cars.Select(c => c.GetComponent<RCC_CarControllerV3>().enabled));
        Assert.Same(Cars[2], CarManager.CarManagerInstance.playerCar);
        Assert.Same(Point(2, "FrontCamera (1)"), Follow.target);

        CarManager.CarManagerInstance.OnCarSwitchClickedForward();
        Assert.Equal(new[] { true, false, false }, Cars.Select(c => c.GetComponent<CollisionCount>().enabled));
        Assert.Same(Point(0, "FrontCamera (1)"), Follow.target);
    }

    [Fact]
    public void HandbrakeHoldsTheCarAndHidesTheCarsOnceAllAreCounted()
    {
        CarManager cars = CarManager.CarManagerInstance;
        cars.OnCarHandBrakeDownClicked();
        // Handbrake down makes the rigidbody non-kinematic and swaps which button is active, and
        // up holds the car again.
        Assert.False(Cars[0].GetComponent<Rigidbody>().isKinematic);
        Assert.True(cars.HandBrakeUp.activeSelf);
        Assert.False(cars.HandBrakeDown.activeSelf);

        cars.OnCarHandBrakeUpClicked();
        Assert.True(Cars[0].GetComponent<Rigidbody>().isKinematic);
        Assert.False(cars.HandBrakeUp.activeSelf);
        Assert.True(cars.HandBrakeDown.activeSelf);
        Assert.True(Cars.All(c => c.activeSelf));

        // GameTest resets the static ParkingManager.car to 0, so this does not leak, and at
        // carCountForSuccess the up click hides every car.
        ParkingManager.car = CarManager.carCountForSuccess;
        cars.OnCarHandBrakeUpClicked();
        Assert.True(Cars.All(c => !c.activeSelf));
    }

    [Fact]
    public void CameraViewsCycleAndWrapAndTheTopCameraTakesOver()
    {
        CameraController cameras = CameraController.CameraControllerInstance;
        // The camera starts on the front view, so five switches walk Top, Back, Follow and Front,
        // then wrap to Top.
        string[] views = { "TopCamera (1)", "BackCamera (1)", "FollowCamera (1)", "FrontCamera (1)", "TopCamera (1)" };
        foreach (string view in views)
        {
            cameras.switchcams();
            Assert.Same(Point(0, view), Follow.target);
        }
        Assert.Equal(9f, Follow.distance);

        cameras.topCameraFun();
        Assert.True(cameras.topCamera.activeSelf);
        Assert.False(cameras.mainCam.activeSelf);
    }

    [Fact]
    public void PauseFreezesTwoSecondsLaterWithASelectionAdAndResumeRunsAgain()
    {
        Manager.StartGame();
        Manager.OnTapPause();
        Assert.True(Dialogs.pausedPanel.activeSelf);
        Assert.False(Dialogs.PauseBtn.activeSelf);
        Assert.Contains("Unity Ads interstitial shown", Take());
        // 122 frames make 1.90625 scaled seconds, short of the freeze, and 13 more reach 2.109375,
        // past it.
        UnityHost.Run(1.9f);
        Assert.Equal(1f, Time.timeScale);
        UnityHost.Run(0.2f);
        Assert.Equal(0f, Time.timeScale);

        Manager.OnTapResume();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Dialogs.pausedPanel.activeSelf);
        Assert.True(Dialogs.PauseBtn.activeSelf);

        // Even with GameControls null, pause and resume must work, and the freeze scheduled by the
        // pause must not land after resume: 64 plus 128 frames give three seconds at timeScale 1.
        Dialogs.GameControls = null;
        Manager.OnTapPause();
        UnityHost.Run(1f);
        Manager.OnTapResume();
        UnityHost.Run(2f);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Dialogs.pausedPanel.activeSelf);
    }

    [Fact]
    public void SuccessShowsThePanelUnlocksTheNextLevelAndFreezesWithAGpAd()
    {
        PlayerPrefs.SetInt("Tank1", 1);
        Manager.StartGame();
        Manager.OnSuccessAfter();
        // 134 frames give 2.09375 seconds, so panel and ad are up but timeScale is still 1, and
        // 128 more frames pass the freeze.
        UnityHost.Run(2.1f);
        string written = Take();
        Assert.True(Dialogs.successPanel.activeSelf);
        Assert.Contains("Flurry event: Level-0-Sucess", written);
        Assert.Contains("AdMob interstitial shown", written);
        Assert.Equal(2, PlayerPrefs.GetInt("Tank1"));
        // A default of 1 tells a stored 0 apart from a missing key.
        Assert.Equal(0, PlayerPrefs.GetInt("InventoryStoredToLoad", 1));
        Assert.Equal(1f, Time.timeScale);
        UnityHost.Run(2f);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void FailureShowsThePanelStopsTheMusicAndCountsIt()
    {
        Manager.StartGame();
        Manager.OnFailAfter(1);
        UnityHost.Run(1.1f);
        Assert.True(Dialogs.failedPanel.activeSelf);
        Assert.False(Camera.main.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("onfail"));
        Assert.Contains("Flurry event: Level-0-Failed", Take());
    }

    [Fact]
    public void TimesUpShowsTheFailedPanelAndFreezes()
    {
        Manager.StartGame();
        Dialogs.Dia_TimesUp();
        Assert.True(Dialogs.failedPanel.activeSelf);
        Assert.False(Dialogs.PauseBtn.activeSelf);
        Assert.Contains("AdMob interstitial shown", Take());
        UnityHost.Run(2.1f);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void RestartReloadsTheLevelOnceHoweverOftenItIsTapped()
    {
        GameManager1 before = Manager;
        // Two taps must queue one reload, which shows as one Scene loaded line and one Restart
        // event.
        Manager.OnTapRestart();
        Manager.OnTapRestart();
        Assert.Equal(1f, Time.timeScale);
        UnityHost.Run(1f);
        string written = Take();
        Assert.Equal(1, Count(written, "Scene loaded: GamePlay"));
        Assert.Equal(1, Count(written, "Flurry event: Level-0-Restart"));
        Assert.NotSame(before, Manager);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void MainMenuLeavesTheLevelAndKeepsTheAds()
    {
        Manager.OnTapMain();
        // Loads apply at the start of the next frame, so one frame is enough. A single load
        // destroys every root object not kept, so Ads survives only if it is kept.
        UnityHost.Run(UnityHost.FrameTime);
        Assert.Contains("Scene loaded: MainMenu", Take());
        Assert.Null(GameObject.Find("GameController"));
        Assert.True(Ads);
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(13, 0)]
    public void NextLoadsTheFollowingLevelAndWrapsAfterTheLast(int level, int next)
    {
        // In the second row 13 is the last level, so Next wraps to 0.
        GlobalScripts.CurrLevelIndex = level;
        Manager.OnTapNext();
        Assert.Equal(next, GlobalScripts.CurrLevelIndex);
        Assert.Equal(1f, Time.timeScale);
        UnityHost.Run(UnityHost.FrameTime);
        Assert.Contains("Scene loaded: GamePlay", Take());
    }

    [Fact]
    public void ResetLevelReloadsGamePlay()
    {
        GameManager1 before = Manager;
        Dialogs.resetLevel();
        Assert.Equal(1f, Time.timeScale);
        UnityHost.Run(1f);
        Assert.NotSame(before, Manager);
        Assert.True(Manager.PlayButton.activeSelf);
    }

    [Fact]
    public void ResumeAfterAFailureRestartsTheMusic()
    {
        Manager.StartGame();
        // Resume straight after a failure must bring back the music the failure stopped, as
        // checked 2.09375 seconds later.
        Dialogs.Dia_Failed();
        Dialogs.Btn_Resume();
        UnityHost.Run(2.1f);
        Assert.True(Camera.main.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Dialogs.PauseBtn.activeSelf);
    }

    [Fact]
    public void RatePromptOpensTheStorePageOrCountsTheDismissal()
    {
        Manager.OnRated();
        Assert.Equal(1, PlayerPrefs.GetInt("Rated"));
        Assert.True(GameDialogsFM01.rateUsFlag);
        Assert.Contains("Open URL market://details?id=" + Application.identifier, Take());

        Manager.OnLater();
        Manager.OnLater();
        Assert.Equal(2, PlayerPrefs.GetInt("RateSeen"));
    }

    [Fact]
    public void CommercialBreakClosesAttemptsHideAndQuitStoresTheInventory()
    {
        Manager.StartGame();
        Dialogs.Dia_CommercialBreak();
        Assert.True(Manager.CAdd.activeSelf);
        Assert.False(Dialogs.PauseBtn.activeSelf);
        // Switching the controls off first proves that closeCAdds turns them back on.
        Dialogs.mobileControls.SetActive(false);
        Manager.closeCAdds();
        Assert.False(Manager.CAdd.activeSelf);
        Assert.True(Dialogs.PauseBtn.activeSelf);
        Assert.True(Dialogs.mobileControls.activeSelf);

        Manager.HideAttempts();
        Assert.False(Manager.AttemptImage.activeSelf);

        // Quit sends OnApplicationQuit to every MonoBehaviour, and this stores the inventory flag.
        UnityHost.Quit();
        Assert.Equal(1, PlayerPrefs.GetInt("InventoryStoredToLoad"));
    }

    [Fact]
    public void DestroyObjectSlowsDiedAndRemovesItsObjectSixScaledSecondsOn()
    {
        GameObject robot = GameObject.Find("robot");
        Assert.Equal(0.3f, robot.GetComponent<Animation>()["died"].speed);
        Manager.StartGame();
        // 346 frames reach 5.40625 scaled seconds after Play and the robot is still there, and 13
        // more reach 5.609375, when it is gone.
        UnityHost.Run(5.4f);
        Assert.NotNull(GameObject.Find("robot"));
        UnityHost.Run(0.2f);
        Assert.Null(GameObject.Find("robot"));
    }
}
