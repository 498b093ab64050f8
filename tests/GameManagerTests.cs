/*
 * Exercises GameManager through its button handlers and the simulated clock. Each test builds a
 * fresh manager and runs one 1/60 s frame so its start-up has happened. It then checks the time
 * scale, which dialogs are active, the countdown text, the saved progress in Preferences and the
 * active scene name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameManagerTests
{
    /// <summary>
    /// Shared setup: reset, build a manager with the given time limit, and run a single frame.
    /// </summary>
    static GameManager Start(float seconds)
    {
        Engine.Reset();
        GameManager gm = Scene.GameManager(seconds);
        Engine.Run(1 / 60f);
        return gm;
    }

    [Fact]
    public void TheClockCountsDownEndsTheGameAtZeroAndStopsWhenTheLevelIsComplete()
    {
        Engine.Reset();
        // A time scale left slowed beforehand must be back at 1 after the first frame.
        Time.timeScale = 0.1f;
        GameManager gm = Scene.GameManager(125.7f);
        Engine.Run(1 / 60f);
        Assert.Equal(1, Time.timeScale);
        Assert.True(gm.dailGamePlay.activeSelf);
        Assert.Equal(0, gm.pnWait.GetComponent<Image>().alpha);
        // 125.7 s shows as 2:05, whole minutes and seconds; game over lands between 125 and 126 s
        // of running time.
        Assert.Equal("2:05", gm.m_text.text);
        Engine.Run(125);
        Assert.False(gm.dailGameOver.activeSelf);
        Engine.Run(1);
        Assert.True(gm.dailGameOver.activeSelf);

        gm = Start(10);
        // After LevelComplete the clock text freezes, and running past the 10 s limit brings no
        // game over.
        gm.LevelComplete();
        string shown = gm.m_text.text;
        Engine.Run(11);
        Assert.Equal(shown, gm.m_text.text);
        Assert.False(gm.dailGameOver.activeSelf);
    }

    [Fact]
    public void PauseResumeAndSettings()
    {
        GameManager gm = Start(60);
        gm.BtnPause();
        Assert.Equal(0, Time.timeScale);
        Assert.True(gm.dailPause.activeSelf);
        Assert.False(gm.dailGamePlay.activeSelf);
        gm.BtnResume();
        Assert.Equal(1, Time.timeScale);
        Assert.True(gm.dailGamePlay.activeSelf);
        Assert.False(gm.dailPause.activeSelf);
        // For each control choice, opening settings slows time to 0.1, and choosing closes the
        // panel and restores 1.
        foreach (System.Action choice in new System.Action[] { gm.Steering, gm.Arrows, gm.Accelrometer })
        {
            gm.SettingBtn();
            Assert.Equal(0.1f, Time.timeScale);
            Assert.True(gm.pnSetting.activeSelf);
            choice();
            Assert.Equal(1, Time.timeScale);
            Assert.False(gm.pnSetting.activeSelf);
        }
    }

    [Fact]
    public void TheLevelEndsAndNextSavesTheProgressUpToTheLastLevel()
    {
        Engine.Reset();
        Preferences.Instance.Level = 2;
        Preferences.Instance.UnlockLevel = 2;
        GameManager gm = Scene.GameManager(60);
        Engine.Run(1 / 60f);
        // Levels is indexed from 0 while Level counts from 1, so level 2 shows Levels[1]; NextBtn
        // then moves both level and unlock to 3 and loads Loading.
        Assert.True(Object.FindObjectOfType<LevelManager>().Levels[1].activeSelf);
        gm.LevelComplete();
        Assert.True(gm.dialLevelComplete.activeSelf);
        Assert.True(gm.nextBtn.activeSelf);
        gm.NextBtn();
        Assert.Equal(3, Preferences.Instance.Level);
        Assert.Equal(3, Preferences.Instance.UnlockLevel);
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);

        // Going from level 12 with 13 unlocked leaves the unlock at 13, and a later LevelComplete
        // hides the next button.
        Preferences.Instance.Level = 12;
        Preferences.Instance.UnlockLevel = 13;
        gm.NextBtn();
        Assert.Equal(13, Preferences.Instance.UnlockLevel);
        gm.LevelComplete();
        Assert.False(gm.nextBtn.activeSelf);

        gm.BtnMainMenu();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        gm.BtnReplay();
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);
        gm.GameOver();
        Assert.True(gm.dailGameOver.activeSelf);
        Assert.False(gm.dailGamePlay.activeSelf);
    }

    [Fact]
    public void DamageEndsTheGameWhenHealthIsSpentAndMessagesShowForTenSeconds()
    {
        GameManager gm = Start(300);
        // Three hits of 0.4: at 0.8 the game goes on, and at 1.2 it ends.
        gm.DamagingCar(0.4f);
        gm.DamagingCar(0.4f);
        Assert.False(gm.dailGameOver.activeSelf);
        gm.DamagingCar(0.4f);
        Assert.True(gm.dailGameOver.activeSelf);

        // The message panel sits at y 600 while shown and at 1500 when hidden; the one up from the
        // start leaves between 9.8 and 10.1 s, and KilledPerson shows a new one for another 10 s.
        Engine.Run(9.8f);
        Assert.Equal(600, gm.msnPanel.transform.position.y);
        Engine.Run(0.3f);
        Assert.Equal(1500, gm.msnPanel.transform.position.y);
        gm.KilledPerson();
        Assert.Equal("Oh no.. You hit a person", gm.gameMsgs.text);
        Assert.Equal(600, gm.msnPanel.transform.position.y);
        Engine.Run(9.9f);
        Assert.Equal(600, gm.msnPanel.transform.position.y);
        Engine.Run(0.2f);
        Assert.Equal(1500, gm.msnPanel.transform.position.y);
        // Hiding the briefing right after showing it puts the panel back at 1500 at once.
        gm.ShowMsnBriefing();
        gm.HideMsnBriefingNow();
        Assert.Equal(1500, gm.msnPanel.transform.position.y);
    }

    [Fact]
    public void HornAndSirenPlayTheirClipsOnTheGameManagersAudioSource()
    {
        GameManager gm = Start(60);
        // Null arguments are accepted, and the source's played list must hold horn and then siren.
        gm.HornPlay(null);
        gm.SirenPlay(null);
        Assert.Equal(new[] { gm.horn, gm.siren }, gm.GetComponent<AudioSource>().played);
    }
}
