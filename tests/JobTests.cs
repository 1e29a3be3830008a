/*
 * Drives the example host with scripted input lines: each test loads a level and checks the text
 * Frame returns, or the scene, after its last line. A leading empty line clears keys still held
 * from earlier frames, so the press after it counts as new. The tests share static state in
 * Program, the scene and Input, and rely on xUnit running one class's tests one at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job, each through the example's own level loading and frames.
public class JobTests
{
    /// <summary>
    /// Runs every line as one frame, in order, and gives the last frame's result.
    /// </summary>
    static string Frames(params string[] lines) => lines.Select(Program.Frame).ToList().Last();

    [Fact]
    public void MenuPlaysOrQuitsOnlyOnItsButtons()
    {
        Program.Load("MENU_PRINCIPAL");
        Assert.Equal("MENU_PRINCIPAL", Frames("", "Mouse0 at=400,500"));
        Assert.Equal("PROJETOUNI", Frames("", "Mouse0 at=100,500"));
        Program.Load("MENU_PRINCIPAL");
        Assert.Equal("quit", Frames("", "Mouse0 at=500,500"));
    }

    [Fact]
    public void GameOverHoldsMorteAndContinuesOrQuits()
    {
        Program.Load("CENA GAME OVER");
        Frames("");
        var over = (GameOver)Object.FindObjectOfType(typeof(GameOver));
        Assert.Same(over.Morte, over.audio.clip);
        Assert.Equal("PROJETOUNI", Frames("Mouse0 at=100,500"));
        Program.Load("CENA GAME OVER");
        Assert.Equal("quit", Frames("", "Mouse0 at=500,500"));
    }

    [Fact]
    public void FlashlightFlipsOncePerPress()
    {
        Program.Load("PROJETOUNI");
        Assert.Contains("light=off", Frames("", "F"));
        // F is still held from the previous frame, so it is no fresh press.
        Assert.Contains("light=off", Frames("F"));
        Assert.Contains("light=on", Frames("Mouse1"));
    }

    [Fact]
    public void WalkingPlaysStepsAndRunningGoesSpeedRunTimesAsFar()
    {
        Program.Load("PROJETOUNI");
        Assert.Contains("animation=walk steps=walk playing=True", Frames("", "Vertical=1"));
        float walked = Program.player.transform.position.z;
        Assert.Contains("steps=run playing=True", Frames("Vertical=1 LeftShift"));
        // The running frame's distance equals twice the walking frame's, to 3 decimal places.
        Assert.Equal(walked * 2, Program.player.transform.position.z - walked, 3);
        Assert.Contains("animation= steps=walk playing=False", Frames(""));
    }

    [Fact]
    public void EachClickCollectsTheNearestObjectiveAndCountsDown()
    {
        Program.Load("PROJETOUNI");
        Assert.Contains("objectives=2", Frames(""));
        Assert.Contains("objectives=1", Frames("Mouse0"));
        // The first click took the objective at z=2, leaving the one at z=3.
        Assert.Equal(3, ((Component)Object.FindObjectOfType(typeof(ObjectiveObjectBehavior))).transform.position.z);
        Assert.Contains("objectives=0", Frames("", "Mouse0"));
        int things = GameObject.scene.Count;
        Assert.Contains("objectives=0 keys=0", Frames("", "Mouse0"));
        Assert.Equal(things, GameObject.scene.Count);
    }

    [Fact]
    public void EachKeySpeedsTheEnemyAndTheFifthEndsTheGame()
    {
        Program.Load("PROJETOUNI");
        Frames("", "Mouse0", "", "Mouse0");
        for (int key = 1; key < 5; key++)
        {
            Assert.Contains($"keys={key} ", Frames("", "Fire1"));
            // After k keys the velocity is 1 + 0.5k, 3 after four, and the nearest item left sits
            // at z = 4 + k.
            Assert.Equal(1 + key * .5f, IA_Enemy.velocity);
            Assert.Equal(4 + key, GameObject.scene.Where(g => g.tag == "Item").Min(g => g.transform.position.z));
        }
        Assert.Equal("CENA GAME OVER", Frames("", "Fire1"));
    }

    [Fact]
    public void EnemyClosesInReappearsNearAndEndsTheGameOnTouch()
    {
        Program.Load("PROJETOUNI");
        Frames("");
        var enemy = Program.enemy.transform;
        enemy.position = new Vector3(5, 0, 5);
        Assert.Contains("enemy=(4.9, 0.0, 4.9)", Frames(""));
        enemy.position = new Vector3(-5, 0, -5);
        Assert.Contains("enemy=(-4.9, 0.0, -4.9)", Frames(""));
        enemy.position = new Vector3(61, 0, 0);
        // y reads 9.0 because the fall step lowers it 1 unit after Update has placed the enemy.
        Assert.Contains("enemy=(-5.0, 9.0, 0.0)", Frames(""));
        enemy.position = new Vector3(.6f, 0, .6f);
        // About 0.85 from the player at the origin, inside the 1-unit contact distance.
        Assert.Equal("CENA GAME OVER", Frames(""));
    }
}
