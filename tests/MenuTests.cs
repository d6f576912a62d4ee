/*
 * Checks the menu scene through the Play helpers: the start panel's sound buttons and ads, moving
 * between panels, which levels saved progress unlocks, the loading bar before the gameplay scene,
 * and the sound, quit and rate-us buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MenuStartShowsSoundButtonsAdsAndHoldsTheGameplayScene()
    {
        Assert.True(Active("SoundOn"));
        Assert.False(Active("SoundOff"));
        Assert.Equal(1, Count("ad shown: native TopRight"));
        Assert.Equal(1, Count("ad shown: native BottomRight"));
        // Staying on the menu for five seconds loads nothing: the scene index stays 0.
        Run("wait 5");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void NavigationMovesBetweenPanels()
    {
        Run("click Play");
        Assert.False(Active("StartPanel"));
        Assert.True(Active("ModeSelect"));
        Run("click Challenging");
        Assert.Equal(MainMenu.mode.challenging, MainMenu.myMode);
        Assert.True(Active("LevelList"));
        Assert.False(Active("ModeSelect"));
        Run("click BackFromLevel");
        Assert.True(Active("ModeSelect"));
        Assert.False(Active("LevelList"));
        Run("click Checkpoint", "click BackFromLevel", "click BackFromMode");
        Assert.Equal(MainMenu.mode.checkpoint, MainMenu.myMode);
        Assert.True(Active("StartPanel"));
        // Counted over the whole log, the start-app ad appears three times.
        Assert.Equal(3, Count("ad shown: full-screen start-app"));
    }

    [Fact]
    public void LevelListUnlocksTheModesSavedProgressAndLocksWhenLeft()
    {
        // With levels1 at 4, checkpoint levels 1 to 4 open and 5 stays locked, so clicking it
        // loads nothing; the challenge list reads its own unset key, so Level2 is locked, and
        // after leaving, levels 2 to 20 are all locked.
        Save("levels1", 4);
        Run("click Play", "click Checkpoint");
        Assert.True(Interactable("Level4"));
        Assert.False(Interactable("Level5"));
        Run("click Level5");
        Assert.False(Active("LoadingPanel"));
        Run("click BackFromLevel", "click Challenging");
        Assert.False(Interactable("Level2"));
        Run("click BackFromLevel");
        Assert.DoesNotContain(Enumerable.Range(2, 19), i => Interactable("Level" + i));
    }

    [Fact]
    public void ChoosingALevelShowsTheLoadingBarThenLoadsThatLevel()
    {
        // One second after choosing, the bar sits between 40 and 43; the gameplay scene, index 2,
        // loads between 2.9 and 3.1 seconds after the choice.
        Run("click Play", "click Challenging", "click Level1", "wait 1");
        Assert.True(Active("LoadingPanel"));
        Assert.InRange(Obj("LoadingBar").GetComponent<Slider>().value, 40, 43);
        Run("wait 1.9");
        Assert.Equal(0, Application.loadedLevel);
        Run("wait 0.2");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(1, MainMenu.levelNo);
        Assert.Equal(MainMenu.mode.challenging, MainMenu.myMode);
    }

    [Fact]
    public void FreeSkipsTheLevelList()
    {
        Run("click Play", "click Free");
        Assert.True(Active("LoadingPanel"));
        Run("wait 3.1");
        Assert.Equal(MainMenu.mode.free, MainMenu.myMode);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void SoundOffCarriesIntoGameplayAndBackOn()
    {
        // Muting sets the volume to 0 and shows SoundOff; it holds through gameplay and back, and
        // SoundOff restores 1.
        Run("click SoundOn");
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Active("SoundOff"));
        Enter("Free");
        Assert.Equal(0, AudioListener.volume);
        Run("click Pause", "click Menu", "wait 0.1", "click SoundOff");
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Active("SoundOn"));
        Enter("Free");
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void EscapeOpensTheQuitPromptOnlyOnTheStartPanel()
    {
        // Escape opens the prompt on the start panel only; Yes quits and logs it once.
        Run("key Escape");
        Assert.True(Active("QuitPrompt"));
        Run("click No");
        Assert.False(Active("QuitPrompt"));
        Run("click Play", "key Escape");
        Assert.False(Active("QuitPrompt"));
        Run("click BackFromMode", "key Escape", "click Yes");
        Assert.True(Engine.quit);
        Assert.Equal(1, Count("quit"));
    }

    [Fact]
    public void RateUsOpensTheStorePage()
    {
        // Rate Us logs the store address once.
        Run("click RateUs");
        Assert.Equal(1, Count("open url: https://play.google.com/store/apps/details?id=com.example.game"));
    }
}
