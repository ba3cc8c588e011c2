/*
 * Checks the rules under the level's jobs: success advancing the Tank keys, the first result of a
 * scene winning, the onfail counter, the rate prompt's gating and result delays waiting on scaled
 * time. Each test starts from a freshly loaded, frozen GamePlay.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The level's rules that the jobs rest on, through the example's GamePlay scene.</summary>
public class RuleTests : GameTest
{
    public RuleTests() => LoadLevel();

    /// <summary>
    /// Level 3 with Tank1 at 4 moves to 5, but at 7 it stays, so only a value that matches the
    /// finished level advances.
    /// </summary>
    [Theory]
    [InlineData(0, "Tank1", 1, 2)]
    [InlineData(3, "Tank1", 4, 5)]
    [InlineData(3, "Tank1", 7, 7)]
    [InlineData(12, "Tank2", 3, 4)]
    [InlineData(20, "Tank3", 1, 2)]
    [InlineData(30, "Tank4", 1, 2)]
    [InlineData(35, "Tank4", 6, 7)]
    public void SuccessUnlocksTheNextLevelOfItsGroupOnlyFromTheNewestOne(int level, string key, int unlocked, int expected)
    {
        GlobalScripts.CurrLevelIndex = level;
        PlayerPrefs.SetInt(key, unlocked);
        // Tank3 starts at 1 in every row, so the last check shows that only the finished level's
        // key changes.
        PlayerPrefs.SetInt("Tank3", 1);
        Dialogs.Dia_Success();
        Assert.Equal(expected, PlayerPrefs.GetInt(key));
        Assert.Equal(key == "Tank3" ? expected : 1, PlayerPrefs.GetInt("Tank3"));
    }

    [Fact]
    public void OnlyTheFirstResultOfASceneShowsAPanel()
    {
        Dialogs.Dia_Success();
        Dialogs.Dia_Failed();
        Assert.False(Dialogs.failedPanel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("onfail"));
        // The second result gets no panel and no count, yet its Flurry event is still logged.
        Assert.Contains("Flurry event: Level-0-Failed", Take());
    }

    [Theory]
    [InlineData(3, 4)]
    [InlineData(4, 0)]
    public void FailureCounterGoesUpToFourThenBackToZero(int before, int after)
    {
        PlayerPrefs.SetInt("onfail", before);
        Dialogs.Dia_Failed();
        Assert.Equal(after, PlayerPrefs.GetInt("onfail"));
    }

    [Theory]
    [InlineData(2, 0, 0, true, 2)]
    [InlineData(5, 0, 0, false, 5)]
    [InlineData(2, 1, 0, false, 3)]
    [InlineData(2, 0, 2, false, 3)]
    [InlineData(3, 0, 0, false, 4)]
    public void RatePromptComesOnlyOnTheSecondAndFifthCall(int calls, int rated, int seen, bool prompt, int callsAfter)
    {
        // addcall is private and reached by reflection, so a rename makes GetField return null and
        // SetValue throw.
        FieldInfo addcall = typeof(GameManager1).GetField("addcall", BindingFlags.Instance | BindingFlags.NonPublic);
        addcall.SetValue(Manager, calls);
        PlayerPrefs.SetInt("Rated", rated);
        PlayerPrefs.SetInt("RateSeen", seen);
        Manager.StartGame();
        Manager.ShowAltAddsAfter();
        // 326 frames give 5.09375 scaled seconds. Only addcall 2 with no rating history prompts
        // and keeps the count at 2.
        UnityHost.Run(5.1f);
        Assert.Equal(prompt, Take().Contains("rateShow"));
        Assert.Equal(callsAfter, addcall.GetValue(Manager));
        Assert.False(Dialogs.mobileControls.activeSelf);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ResultDelaysDoNotElapseWhileTheGameIsFrozen(bool success)
    {
        if (success)
        {
            Manager.OnSuccessAfter();
        }
        else
        {
            Manager.OnFailAfter(1);
        }
        // Before StartGame, timeScale is 0, so three seconds of frames add no scaled time, and
        // after it 134 frames suffice.
        UnityHost.Run(3f);
        Assert.False(Dialogs.successPanel.activeSelf || Dialogs.failedPanel.activeSelf);
        Manager.StartGame();
        UnityHost.Run(2.1f);
        Assert.True(success ? Dialogs.successPanel.activeSelf : Dialogs.failedPanel.activeSelf);
    }
}
