/*
 * Drives Program.Run with input lines joined by newlines and with its output thrown away.
 * Afterwards it reads the objects left in GameObject.all and the active scene through the static
 * helpers. Since each Run reloads the menu, these reads see only the state that the latest Run
 * built.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Each test drives the example's level with lines of input; each Run starts afresh at the menu.
public class GameTests
{
    static void Run(params string[] lines) => Program.Run(new StringReader(string.Join("\n", lines)), TextWriter.Null);
    static string Scene => SceneManager.GetActiveScene().name;
    static Vector3 Block => GameObject.Find("Block").transform.position;
    static bool Held => GameObject.Find("Player").GetComponent<Rigidbody>().isKinematic;

    [Fact]
    public void PlayLoadsTheFirstLevelAndQuitEndsTheGame()
    {
        Run("play");
        Assert.Equal("Level001", Scene);
        Run("quit", "play");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void TouchDragsTheMovableBlockWithinItsLimits()
    {
        Run("began 25 25", "moved 75 50");
        // From pixel (25, 25), or world (0.25, 0.25), to (75, 50), or (0.75, 0.5), the block moves
        // by (0.5, 0.25).
        Assert.Equal(new Vector3(0.5f, 0.25f, 0), Block);
        Run("began 25 25", "moved 1000 1000");
        Assert.Equal(new Vector3(2, 1, 0), Block);
        Run("began 25 25", "moved -1000 -1000", "ended 0 0", "moved 0 0");
        Assert.Equal(new Vector3(-2, -1, 0), Block);
        // Pixel (300, 200) maps to world (3, 2), where the untagged Player lies, so the block
        // stays put.
        Run("began 300 200", "moved 0 0");
        Assert.Equal(new Vector3(0, 0, 0), Block);
    }

    [Fact]
    public void OnlyThePlayerEnteringTheDumpsterLoadsTheNextLevel()
    {
        Run("play", "enter Block", "enter Player");
        Assert.Equal("Level002", Scene);
        Run("enter Player");
        Assert.Equal("Level001", Scene);
        Assert.Equal("Level001", GameManager.ChangeLevel("Level007"));
    }

    [Fact]
    public void DropReleasesThePlayerAndRetryReloadsTheLevel()
    {
        Run("play", "drop");
        Assert.False(Held);
        Run("play", "enter Player", "began 25 25", "moved 75 50", "drop", "retry");
        Assert.Equal("Level002", Scene);
        Assert.True(Held);
        Assert.Equal(new Vector3(0, 0, 0), Block);
    }
}
