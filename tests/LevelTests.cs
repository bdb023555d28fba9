/*
 * Drives a Game through its text commands into the first level and checks player movement, stick
 * rotation, clock text, the Escape pause and the finish touch against the objects Game exposes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests
{
    readonly Game game;

    /// <summary>
    /// Starts each test at scene 2: the new Game is in scene 0, "click action" moves it to scene 1
    /// and "click ToA" to scene 2. timeScale is reset because an earlier test may have left it at
    /// 0.
    /// </summary>
    public LevelTests()
    {
        Time.timeScale = 1;
        Application.hasQuit = false;
        SceneManager.sceneToLoad = null;
        game = new Game();
        game.Run("click action");
        game.Run("click ToA");
    }

    float ClockSeconds()
    {
        // Drops the three characters of minutes and colon, and parses the seconds that are left.
        return float.Parse(game.time.text.Substring(3));
    }

    [Fact]
    public void PlayerMovesMovespeedUnitsASecondWhileDOrAIsHeld()
    {
        // At 1/60 s a frame, 60 frames of D reaching 5 means 5 units a second, and 30 frames of A
        // take it back to 2.5.
        game.Run("frames 60 D");
        Assert.Equal(5f, game.player.transform.position.x, 3);
        game.Run("frames 30 A");
        Assert.Equal(2.5f, game.player.transform.position.x, 3);
        game.Run("frames 30");
        Assert.Equal(2.5f, game.player.transform.position.x, 3);
    }

    [Fact]
    public void StickTurnsOneDegreeAFrame()
    {
        game.Run("frames 3");
        Assert.Equal(3f, game.stick.transform.eulerAngles.z);
    }

    [Fact]
    public void ClockShowsMinutesAndSeconds()
    {
        game.Run("frames 30");
        Assert.StartsWith("00:", game.time.text);
        Assert.Equal(0.5f, ClockSeconds(), 3);
        // In all, 30 + 3600 frames make 60.5 s, which shows as 01: and 0.5; the tolerance is
        // loosened because of float error summed over 3630 frames.
        game.Run("frames 3600");
        Assert.StartsWith("01:", game.time.text);
        Assert.Equal(0.5f, ClockSeconds(), 1);
    }

    [Fact]
    public void EscapeStopsTimeAndShowsReplayAndMenuUntilLetGo()
    {
        game.Run("frames 1 Escape");
        var x = game.player.transform.position.x;
        var clock = game.time.text;
        // After the first Escape frame timeScale is 0, so these frames get a deltaTime of 0 even
        // with D held.
        game.Run("frames 30 D Escape");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(x, game.player.transform.position.x);
        Assert.Equal(clock, game.time.text);
        Assert.True(game.replaybutton.activeSelf && game.menubutton.activeSelf);
        Assert.False(game.HidenScene.activeSelf);
        Assert.Equal("", game.youwon.text);
        // A frame without Escape held starts time again and hides the buttons.
        game.Run("frames 1");
        Assert.Equal(1, Time.timeScale);
        Assert.False(game.replaybutton.activeSelf || game.menubutton.activeSelf);
    }

    [Fact]
    public void TouchingFinishStopsTheGameAndShowsTheClocksSeconds()
    {
        game.Run("frames 42 D");
        // A Wall touch changes nothing, unlike Finish.
        game.Run("touch Wall");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("", game.youwon.text);
        Assert.False(game.replaybutton.activeSelf || game.menubutton.activeSelf || game.HidenScene.activeSelf);
        game.Run("touch Finish");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("你成功了! 你只用了" + game.time.text.Substring(3) + "秒", game.youwon.text);
        Assert.True(game.replaybutton.activeSelf && game.menubutton.activeSelf && game.HidenScene.activeSelf);
        var x = game.player.transform.position.x;
        var clock = game.time.text;
        // Time is stopped after the finish, so holding D moves nothing and the clock does not
        // advance.
        game.Run("frames 60 D");
        Assert.Equal(x, game.player.transform.position.x);
        Assert.Equal(clock, game.time.text);
    }
}
