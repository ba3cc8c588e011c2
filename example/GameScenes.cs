/*
 * Builds in code the objects that the game's scenes would hold. Start registers the build's scene
 * names, puts the ad-network components on one Ads object and hooks scene loading so that each
 * load of GamePlay calls BuildGamePlay. That method makes the controller, cameras, three cars, the
 * robot and the canvas panels, then wires them into the fields of the controller's components.
 * Each component wakes as soon as it is added to an active object, so the fields set afterwards
 * are in place only from Start on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Unity's part of the start: the objects that the game's scenes hold, built in code as the scenes
/// would load them. The tests build the very same ones.
/// </summary>
public static class GameScenes
{
    /// <summary>The build's scene list: the manager loads the house-ad scenes by index 2 and 3.</summary>
    public static readonly string[] Build = { "MainMenu", "GamePlay", "GifAd", "FullScreenAd" };

    /// <summary>As the first scene would: the Ads object, kept by the manager's own DontDestroyOnLoad.</summary>
    public static void Start()
    {
        // A scene's position in Build becomes its index, so reordering the array changes which
        // scene an index load opens.
        UnityHost.Scenes.AddRange(Build);
        GameObject ads = new GameObject("Ads");
        ads.AddComponent<AdsMainManagerController>();
        ads.AddComponent<AdsManagerMainMenu>();
        ads.AddComponent<AdsFBInterstitialController>();
        ads.AddComponent<AdsFB_RewardVideoController>();
        ads.AddComponent<AdsFB_BannerController>();
        ads.AddComponent<AdsUnityAdsController>();
        ads.AddComponent<UnityBanner>();
        ads.AddComponent<AdsChartboostController>();
        ads.AddComponent<AdsStartappAdController>();
        ads.AddComponent<ApplovinMainMenu>();
        // The handler stays subscribed for the whole run, so every load of GamePlay, a reload
        // included, builds a fresh set of its objects.
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name == "GamePlay")
            {
                BuildGamePlay();
            }
        };
    }

    public static void BuildGamePlay()
    {
        AudioClip blank = new AudioClip();
        GameObject controller = new GameObject("GameController") { tag = "GameController" };
        controller.AddComponent<AudioSource>();
        CameraController cameras = controller.AddComponent<CameraController>();
        GameManager1 manager = controller.AddComponent<GameManager1>();
        GameDialogsFM01 dialogs = controller.AddComponent<GameDialogsFM01>();
        CarManager carManager = controller.AddComponent<CarManager>();
        new GameObject("SwitchCar").AddComponent<AudioSource>();

        GameObject mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
        mainCamera.AddComponent<Camera>();
        mainCamera.AddComponent<SmoothFollow>();
        mainCamera.AddComponent<AudioSource>().Play();
        GameObject topCamera = new GameObject("Top Camera");
        topCamera.AddComponent<Camera>();
        topCamera.SetActive(false);
        cameras.mainCam = mainCamera;
        cameras.topCamera = topCamera;
        // Four slots, and their entries stay null here.
        cameras.crane_subcams = new Transform[4];

        GameObject cars = new GameObject("Cars");
        carManager.DynamicCarsList = new List<GameObject>();
        // Makes Car1 to Car3, each with four named camera points as children; the run prints the
        // followed point as car/point, such as Car1/FollowCamera (1).
        for (int i = 1; i <= 3; i++)
        {
            GameObject car = new GameObject("Car" + i) { tag = "Player" };
            car.transform.SetParent(cars.transform);
            car.AddComponent<RCC_CarControllerV3>();
            car.AddComponent<Rigidbody>();
            car.AddComponent<CollisionCount>();
            foreach (string point in new[] { "FrontCamera (1)", "FollowCamera (1)", "TopCamera (1)", "BackCamera (1)" })
            {
                new GameObject(point).transform.SetParent(car.transform);
            }
            carManager.DynamicCarsList.Add(car);
        }
        carManager.tManager = new GameObject("ParkingManager").AddComponent<ParkingManager>();
        manager.obj1 = new GameObject("obj1");

        GameObject robot = new GameObject("robot");
        // The clip named died is the only state the robot's Animation holds; asking it for any
        // other name gives null.
        robot.AddComponent<Animation>().AddClip(new AnimationClip(), "died");
        robot.AddComponent<DestroyObject>();

        Transform canvas = new GameObject("Canvas").transform;
        // Parents each panel to the canvas before setting its active flag; a panel made inactive
        // drops out of the active-only canvas listing that the run prints.
        GameObject Panel(string name, bool active)
        {
            GameObject panel = new GameObject(name);
            panel.transform.SetParent(canvas);
            panel.SetActive(active);
            return panel;
        }
        manager.PlayButton = Panel("PlayButton", false);
        manager.AttemptImage = Panel("AttemptImage", true);
        manager.ContinueBtn = Panel("ContinueBtn", true);
        manager.CAdd = dialogs.commercialpanel = Panel("CommercialPanel", false);
        dialogs.successPanel = Panel("SuccessPanel", false);
        dialogs.failedPanel = Panel("FailedPanel", false);
        dialogs.pausedPanel = Panel("PausedPanel", false);
        dialogs.GameControls = Panel("GameControls", true);
        dialogs.mobileControls = Panel("MobileControls", true);
        dialogs.PauseBtn = Panel("PauseBtn", false);
        dialogs.RccCanvas = Panel("RccCanvas", true);
        carManager.HandBrakeUp = Panel("HandBrakeUp", true);
        carManager.HandBrakeDown = Panel("HandBrakeDown", false);
        // The chained assignment gives all four sound fields the same blank clip.
        manager.buttonSound = dialogs.buttonSound = dialogs.lvlComplete = dialogs.lvlFail = blank;
    }
}
