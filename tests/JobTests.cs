/*
 * Drives the scripts through the engine's frame loop in simulated time and checks the engine's
 * shared static state. The constructor resets the clock and the loaded scene, Run steps whole
 * frames, and each test asserts the hint's alpha, the shown text or the loaded scene at chosen
 * times.
 */
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the engine's static state, run one after another.
public class JobTests
{
    const float Step = 0.125f;
    readonly GameObject player = new GameObject();

    public JobTests()
    {
        // Every test starts from time zero with no scene loaded, so earlier tests cannot leak into
        // later ones.
        Time.time = 0;
        Application.loadedLevelName = null;
    }

    /// <summary>
    /// Time.time advances after each frame, so Run(480) runs frames at 0 through 479.875 and no
    /// frame at 480.
    /// </summary>
    void Run(float seconds)
    {
        while (Time.time < seconds) player.RunFrame(Step);
    }

    [Fact]
    public void HintStaysOpaqueForTenSecondsThenFadesOut()
    {
        var hint = player.AddComponent<textfade>();
        Run(10);
        Assert.Equal(1f, hint.color.a);
        Run(11);
        Assert.True(hint.color.a <= 0);
    }

    [Fact]
    public void TimerLoadsTheLosingSceneAt480Seconds()
    {
        player.AddComponent<timer>();
        Run(480);
        Assert.Null(Application.loadedLevelName);
        // This runs a single frame, at time 480, so the scene must load in exactly that frame.
        Run(480 + Step);
        Assert.Equal("sp_lose_timeout", Application.loadedLevelName);
    }

    // The inspector sets allowedTime after the constructor and before Awake.
    class InspectorTimer : timer { public InspectorTimer() { allowedTime = 2; } }
    class InspectorTimer2 : timer2 { public InspectorTimer2() { allowedTime = 2; } }

    [Fact]
    public void TimerCountsDownFromTheInspectorTime()
    {
        player.AddComponent<InspectorTimer>();
        Run(2 + Step);
        Assert.Equal("sp_lose_timeout", Application.loadedLevelName);
    }

    [Fact]
    public void OnScreenTimerShowsEachSecondLeft()
    {
        var text = player.AddComponent<GUIText>();
        player.AddComponent<timer2>();
        // No frame has run yet, so the text must already be set during AddComponent.
        Assert.Equal("480", text.text);
        for (int second = 1; second <= 480; second++)
        {
            Run(second + Step);
            Assert.Equal((480 - second).ToString(), text.text);
        }
        Assert.Equal("sp_lose_timeout", Application.loadedLevelName);
    }

    [Fact]
    public void OnScreenTimerCountsDownFromTheInspectorTime()
    {
        var text = player.AddComponent<GUIText>();
        player.AddComponent<InspectorTimer2>();
        Assert.Equal("2", text.text);
        Run(2 + Step);
        Assert.Equal("sp_lose_timeout", Application.loadedLevelName);
    }
}
