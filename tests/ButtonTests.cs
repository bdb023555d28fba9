/*
 * Checks that each button method of the menu, level-select and level scripts asks for the expected
 * scene, starts time or quits, calling the methods directly rather than through Game.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test resets the same static stub state, so the assembly attribute above runs the tests one
/// at a time.
/// </summary>
public class ButtonTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so these resets apply to every test. Setting
    /// timeScale to 0 lets a test see a button set it to 1.
    /// </summary>
    public ButtonTests()
    {
        Time.timeScale = 0;
        Application.hasQuit = false;
        SceneManager.sceneToLoad = null;
    }

    [Fact]
    public void StartGameActionOpensLevelSelectWithTimeRunning()
    {
        new StartGame().action();

        Assert.Equal(1, SceneManager.sceneToLoad);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void StartGameLeaveQuits()
    {
        new StartGame().leave();

        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void ChangeSceneButtonsOpenLevelsTwoToTenWithTimeRunning()
    {
        var changeScene = new ChangeScene();
        var buttons = new Action[] { changeScene.ToA, changeScene.ToB, changeScene.ToC, changeScene.ToD, changeScene.ToE, changeScene.ToF, changeScene.ToG, changeScene.ToH, changeScene.ToI };
        for (int i = 0; i < buttons.Length; i++)
        {
            // Time is stopped again before each button, so every button has to start it itself;
            // index i expects scene i + 2, from ToA at 2 to ToI at 10.
            Time.timeScale = 0;
            buttons[i]();
            Assert.Equal(i + 2, SceneManager.sceneToLoad);
            Assert.Equal(1, Time.timeScale);
        }
    }

    [Fact]
    public void ScoreButtonsOpenLevelSelectMenuAndHiddenLevelAndQuit()
    {
        var level = new score();
        level.action();
        Assert.Equal(1, SceneManager.sceneToLoad);
        level.menu();
        Assert.Equal(0, SceneManager.sceneToLoad);
        level.ToHiden();
        Assert.Equal(5, SceneManager.sceneToLoad);
        // leave is checked last because nothing in this test clears hasQuit again.
        Assert.False(Application.hasQuit);
        level.leave();
        Assert.True(Application.hasQuit);
    }
}
