/*
 * Drives Table through the same text commands as the console and checks its fields and the stub's
 * shared state. Each test starts with a new Table, whose scene load clears the static object list,
 * and the Run helper repeats one line over several frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, as the engine's scene is shared.
public class GameTests
{
    static int Scene => SceneManager.GetActiveScene().buildIndex;

    static float Distance(Table t) => Mathf.Sqrt(Mathf.Pow(t.cue.transform.position.x, 2) + Mathf.Pow(t.cue.transform.position.z, 2));

    static Table Run(Table t, string line, int frames = 1)
    {
        for (int i = 0; i < frames; i++) t.Run(line);
        return t;
    }

    [Fact]
    public void FallenBallCountsOnce()
    {
        var t = Run(new Table(), "");
        Assert.Equal("10", t.text.text);
        // Ball 1 is dropped in each of three frames, yet the count must fall by only one and the
        // ball must leave the scene.
        Run(t, "fall 1", 3);
        Assert.Equal("9", t.text.text);
        Assert.DoesNotContain(t.balls[1], Engine.objects);
    }

    [Fact]
    public void LevelEnds()
    {
        Run(new Table(), "fall 0");
        Assert.Equal(1, Scene);
        var t = new Table();
        t.hit.count = 1;
        Run(t, "fall 2", 2);
        Assert.Equal(1, Scene);
        Assert.Empty(Engine.objects);
    }

    [Theory, InlineData("next"), InlineData("end"), InlineData("exit")]
    public void Buttons(string button)
    {
        Run(new Table(), button);
        Assert.Equal(button == "exit" ? 0 : 1, Scene);
        Assert.Equal(button == "exit", Application.quit);
    }

    [Fact]
    public void Aim()
    {
        var t = Run(new Table(), "1 0", 90);
        Assert.Equal(15, t.cue.transform.position.x, 2);
        Assert.Equal(0, t.cue.transform.position.z, 2);
        Assert.Equal(25, Distance(Run(t, "0 -1", 21)), 3);
        Assert.Equal(20000, Run(t, "0 -1").hit.forwardforce, 0);
        Assert.Equal(15, Distance(Run(t, "0 1", 20)), 3);
    }

    [Fact]
    public void Shot()
    {
        var t = Run(new Table(), "1 0", 30);
        var c = t.cue.transform.position;
        var b = Run(t, "shoot").hit.transform.position;
        // A negative dot product puts the ball on the far side of the origin from the cue, and a
        // zero cross product puts both on one line through the origin.
        Assert.True(b.x * c.x + b.z * c.z < 0);
        Assert.Equal(0, b.x * c.z - b.z * c.x, 3);
        Assert.False(t.cue.rend.enabled || t.shoot.interactable);
        var v = t.hit.rb.velocity.z;
        // This shoot is ignored while the button is off, so only the stub's friction acts on the
        // ball.
        Assert.True(Run(t, "shoot").hit.rb.velocity.z < v);
        Assert.True(Run(t, "", 50).cue.rend.enabled && t.shoot.interactable);
        Assert.True(Run(Run(new Table(), "0 -1", 10), "shoot").hit.rb.velocity.z > v);
    }
}
