/*
 * Drives the scenes from Play through SceneManager.frame, one call per frame with a time step and
 * the keys pressed, and asserts on positions, the score text and the current scene. Each test
 * begins with load, whose zero-length frame builds the requested scene and runs Start. Objects are
 * looked up by their names, in creation order.
 */
using System.Linq;
using UnityEngine;
using static UnityEngine.KeyCode;
using static UnityEngine.SceneManagement.SceneManager;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    static GameObject[] named(string name) => objects.Where(o => o.name == name).ToArray();
    /// <summary>
    /// The first nameless object in the Game scene is the canvas, made before the spawner, so this
    /// reads its score Text.
    /// </summary>
    static string score() => named("")[0].GetComponent<Text>().text;

    static void load(string scene)
    {
        Play.register_scenes();
        LoadScene(scene);
        frame(0);
    }

    [Fact]
    public void Screens_start_a_game_and_escape_quits()
    {
        foreach(var screen in new[] { "Menu", "GameOver", "Game" }){
            load(screen);
            // quit is static and load does not reset it.
            Application.quit = false;
            frame(0, Escape);
            Assert.True(Application.quit);
            frame(0, Space);
            frame(0);
            Assert.Equal(Enumerable.Range(-5, 9), named("X").Select(enemy => (int)enemy.transform.position.x));
            Assert.Equal("Score:0", score());
        }
    }

    [Fact]
    public void Player_moves_and_fires_and_a_pew_scores()
    {
        load("Game");
        var player = named("A")[0].transform;
        foreach(var key in new[] { W, D, S, A, A, Space }){
            frame(0, key);
        }
        Assert.Equal((-1f, -5f), (player.position.x, player.position.y));
        Assert.Empty(named("!"));
        frame(1, Space);
        var pew = named("!").Single().transform;
        frame(0.5f);
        Assert.Equal(-3.9f, pew.position.y, 3);
        pew.position = named("X")[4].transform.position;
        frame(0);
        Assert.Empty(named("!"));
        Assert.Equal(8, named("X").Length);
        Assert.Equal("Score:150", score());
    }

    [Fact]
    public void Enemies_march_turn_at_walls_and_end_the_game()
    {
        load("Game");
        var enemy = named("X")[0].transform;
        frame(0.5f);
        Assert.Equal(-4.5f, enemy.position.x);
        foreach(var (wall_x, step) in new[] { (9.5f, -1f), (-9.5f, 1f) }){
            enemy.position = new Vector3(wall_x, 5, 0);
            frame(0);
            frame(0.5f);
            Assert.Equal((wall_x + step, 4.5f), (enemy.position.x, enemy.position.y));
        }
        enemy.position = named("A")[0].transform.position;
        frame(0);
        // A scene change requested during one frame only happens at the start of the next.
        frame(0);
        Assert.Equal("GameOver", scene);
    }
}
