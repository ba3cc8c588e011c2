/*
 * Drives the GamePlay scene from the command line. Main checks every argument against the taps
 * table and exits with code 1 if any is unknown. Otherwise it builds the scenes, loads GamePlay
 * and runs a second of frames, then calls each tap's handler in order and prints the time scale,
 * level, camera view, active root objects and shown canvas panels after the frames that follow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays a level: loads GamePlay, then sends each command-line argument as a tap to the handler
/// that the scene binds to it, running six seconds of frames after each and printing what it left.
/// </summary>
public static class Program
{
    /// <summary>
    /// Each lambda reads the static instance when it is called, not when the table is built, so
    /// after a reload a tap reaches the newly built object.
    /// </summary>
    static readonly Dictionary<string, Action> taps = new Dictionary<string, Action>
    {
        ["play"] = () => GameManager1.instance.StartGame(),
        ["pause"] = () => GameManager1.instance.OnTapPause(),
        ["resume"] = () => GameManager1.instance.OnTapResume(),
        ["restart"] = () => GameManager1.instance.OnTapRestart(),
        ["main"] = () => GameManager1.instance.OnTapMain(),
        ["next"] = () => GameManager1.instance.OnTapNext(),
        ["attempts"] = () => GameManager1.instance.HideAttempts(),
        ["rate"] = () => GameManager1.instance.OnRated(),
        ["later"] = () => GameManager1.instance.OnLater(),
        ["close-ad"] = () => GameManager1.instance.closeCAdds(),
        ["car-next"] = () => CarManager.CarManagerInstance.OnCarSwitchClickedForward(),
        ["car-back"] = () => CarManager.CarManagerInstance.OnCarSwitchClickedBackward(),
        ["brake-up"] = () => CarManager.CarManagerInstance.OnCarHandBrakeUpClicked(),
        ["brake-down"] = () => CarManager.CarManagerInstance.OnCarHandBrakeDownClicked(),
        ["camera"] = () => CameraController.CameraControllerInstance.switchcams(),
        ["top-camera"] = () => CameraController.CameraControllerInstance.topCameraFun(),
        ["success"] = () => GameManager1.instance.OnSuccessAfter(),
        ["fail"] = () => GameManager1.instance.OnFailAfter(1),
        ["times-up"] = () => GameDialogsFM01.instance.Dia_TimesUp(),
        ["break"] = () => GameDialogsFM01.instance.Dia_CommercialBreak(),
        ["panel-resume"] = () => GameDialogsFM01.instance.Btn_Resume(),
        ["reset"] = () => GameDialogsFM01.instance.resetLevel(),
        ["alt-ads"] = () => GameManager1.instance.ShowAltAddsAfter(),
        ["success-no-next"] = () => GameManager1.instance.OnSuccessAfter(true),
        ["banner"] = () => AdsMainManagerController.instance.Load_Banner_Ad(),
        ["hide-banner"] = () => AdsMainManagerController.instance.hide_Banner(),
        ["reward"] = () => AdsMainManagerController.instance.loadReward_VideoAd(),
    };

    public static int Main(string[] args)
    {
        // Every argument is checked before anything runs; with no arguments the result is null,
        // and the program loads, runs one second, skips the loop and quits.
        string unknown = args.FirstOrDefault(a => !taps.ContainsKey(a));
        if (unknown != null)
        {
            Console.WriteLine("Unknown tap '" + unknown + "'. Taps: " + string.Join(" ", taps.Keys));
            return 1;
        }
        GameScenes.Start();
        SceneManager.LoadScene("GamePlay");
        // Lets the loaded scene's components reach Start, which waits for the next frame, before
        // the first tap.
        UnityHost.Run(1f);
        foreach (string tap in args)
        {
            taps[tap]();
            UnityHost.Run(6f);
            GameObject canvas = GameObject.Find("Canvas");
            // Skip(1) drops the canvas's own Transform, which comes first; inactive panels and
            // everything under them are left out, and with no active Canvas the list is empty.
            IEnumerable<string> shown = canvas == null ? new string[0] :
                canvas.GetComponentsInChildren<Transform>(false).Skip(1).Select(t => t.name);
            Transform followed = Camera.main == null ? null : Camera.main.GetComponent<SmoothFollow>().target;
            // With no enabled main camera, or no target on it, the view reads top; otherwise it
            // names the car and its camera point.
            string view = followed == null ? "top" : followed.parent.name + "/" + followed.name;
            IEnumerable<string> scene = SceneManager.GetActiveScene().GetRootGameObjects().Where(o => o.activeSelf).Select(o => o.name);
            Console.WriteLine("> " + tap + ": timeScale " + Time.timeScale + ", level " + GlobalScripts.CurrLevelIndex + ", view " + view +
                ", scene: " + string.Join(" ", scene) + ", canvas: " + string.Join(" ", shown));
        }
        UnityHost.Quit();
        // The key is read after UnityHost.Quit, so a value written to it while quitting shows
        // here.
        Console.WriteLine("> quit: InventoryStoredToLoad " + PlayerPrefs.GetInt("InventoryStoredToLoad"));
        return 0;
    }
}
