// Tests of the game's jobs, each on the scenes that the example builds: they step frames and read
// what the scripts computed.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps one scene for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    /// <summary>
    /// The game's scene after its first step.
    /// </summary>
    public static void Start(int seed = 1)
    {
        // Scenes are registered before the load by name. Random is seeded so that every roll, such
        // as the spawner's, repeats for the same seed.
        Scenes.Register();
        Random.InitState(seed);
        Host.Load("HororCXK");
        Host.Step();
    }

    public static T Find<T>(string name)
    {
        // GameObject.Find gives null when no object has the name, so a missing object ends in a
        // NullReferenceException here.
        return GameObject.Find(name).GetComponent<T>();
    }

    public static int Count(string tag)
    {
        // Tags are compared exactly, and only objects still in Host.objects count.
        return Host.objects.Count(o => o.tag == tag);
    }

    public static GameObject Enemy(bool boss, Vector3 place)
    {
        IntantiateCXK spawner = Find<IntantiateCXK>("Spawner");
        // A boss comes from the spawner's CXKLargs prefab and a plain enemy from CXK, either one
        // placed at the given point.
        return Object.Instantiate(boss ? spawner.CXKLargs : spawner.CXK, place, new Quaternion(0, 0, 0, 0));
    }

    /// <summary>
    /// What is printed from now on: the sounds.
    /// </summary>
    public static StringWriter Listen()
    {
        StringWriter printed = new StringWriter();
        // Console output goes to this writer until the next Listen, so the sounds show up as
        // printed names such as getItem.
        System.Console.SetOut(printed);
        return printed;
    }
}

public class GameTests
{
    [Fact]
    public void StartButtonLoadsTheGame()
    {
        // The menu is loaded without Play.Start, so no seed is set. The button's effect shows only
        // after the next step.
        Scenes.Register();
        Host.Load("Menu");
        Play.Find<TurnToGame>("StartButton").OnClick();
        Host.Step();
        Assert.Equal("HororCXK", Host.sceneName);
        Assert.NotNull(GameObject.Find("Player"));
    }

    [Fact]
    public void PlayerFallsToTheGroundThenTurnsAndWalksWithTheAxes()
    {
        Play.Start();
        Transform player = GameObject.Find("Player").transform;
        // Raised to y = 5, the player is still above ground after 20 steps (0.4 s) and at y = 0
        // after 30 (0.6 s).
        player.position = new Vector3(116, 5, 116);
        Host.Step(20);
        Assert.True(player.position.y > 0);
        Host.Step(10);
        Assert.Equal(0, player.position.y);
        Input.axes["Horizontal"] = 1;
        Host.Step(10);
        Input.axes["Horizontal"] = 0;
        Input.axes["Vertical"] = 1;
        Host.Step(10);
        Input.axes.Clear();
        // 200 degrees a second to the right for 0.2 s, then 12 units a second for 0.2 s.
        Assert.Equal(0.643, player.forward.x, 3);
        Assert.Equal(0.766, player.forward.z, 3);
        Assert.Equal(116 + 2.4 * 0.643, player.position.x, 2);
        Assert.Equal(116 + 2.4 * 0.766, player.position.z, 2);
    }

    [Fact]
    public void ShotBallStartsAtShotPositionFliesForwardAndIsGoneAfterThreeSeconds()
    {
        Play.Start();
        Vector3 start = GameObject.Find("ShotPosition").transform.position;
        Play.Find<CharTest>("Player").basketball.GetComponent<BallScript>().Shot();
        Transform ball = GameObject.Find("basketball(Clone)").transform;
        // The shot puts the clone at ShotPosition at once, before any step.
        Assert.Equal(start, ball.position);
        // 140 steps is 2.8 s: by then the ball has gone over 100 units along z without drifting in
        // x. By 3.2 s it is destroyed.
        Host.Step(140);
        Assert.Equal(start.x, ball.position.x, 3);
        Assert.True(ball.position.z > start.z + 100);
        Host.Step(20);
        Assert.Null(GameObject.Find("basketball(Clone)"));
    }

    [Fact]
    public void BuffDropsEveryThirtySeconds()
    {
        Play.Start();
        // At 50 steps a second, 1480 steps is 29.6 s with no buff yet. 1520 steps is 30.4 s with
        // one, and 3020 steps is 60.4 s with two.
        Host.Step(1480);
        Assert.Equal(0, Play.Count("Buff"));
        Host.Step(40);
        Assert.Equal(1, Play.Count("Buff"));
        Host.Step(1500);
        Assert.Equal(2, Play.Count("Buff"));
    }

    [Fact]
    public void SpawnerMakesTenEnemiesThenOneEachIntervalOfTheDifficulty()
    {
        Play.Start(3);
        Assert.Equal(10, Play.Count("cxk"));
        Play.Find<Dropdown>("Dropdown").value = 1;
        // At dropdown value 1 nothing is added by 4.8 s, and one enemy is added by 5.2 s. The
        // DataSaved enemy count rises with it.
        Host.Step(240);
        Assert.Equal(10, Play.Count("cxk"));
        Host.Step(20);
        Assert.Equal(11, Play.Count("cxk"));
        Assert.Equal(11, Play.Find<DataSaved>("emmm").amountOfCXK);
    }

    [Fact]
    public void SpawnerMakesABossOnlyAtDifficultyFour()
    {
        // With this seed the first roll after the ten at the start is the boss's.
        Play.Start(3);
        Play.Find<Dropdown>("Dropdown").value = 3;
        Host.Step(60);
        Assert.Equal(0, Play.Count("Boss"));
        // Restarting with the same seed resets the scene and repeats the same roll, so only the
        // difficulty differs between the halves.
        Play.Start(3);
        Play.Find<Dropdown>("Dropdown").value = 4;
        Host.Step(30);
        Assert.Equal(1, Play.Count("Boss"));
        Assert.Equal(1, Play.Find<DataSaved>("emmm").amountBossExist);
    }

    [Fact]
    public void AllItemsGoneLoadsWin01AndWin02WhenNoEnemyIsLeftEither()
    {
        Play.Start();
        // With the item count at 0, one step loads Win01 and leaves no objects. When the enemy
        // count is also 0, the same step loads Win02 instead.
        Play.Find<DataSaved>("emmm").amountOfHan = 0;
        Host.Step();
        Assert.Equal("Win01", Host.sceneName);
        Assert.Empty(Host.objects);
        Play.Start();
        DataSaved data = Play.Find<DataSaved>("emmm");
        data.amountOfHan = 0;
        data.amountOfCXK = 0;
        Host.Step();
        Assert.Equal("Win02", Host.sceneName);
    }

    [Fact]
    public void ClockShowsMinutesAndSeconds()
    {
        Play.Start();
        Play.Find<Clock>("Clock").totalTime = 125.7f;
        Host.Step();
        // 125.7 s is 2 minutes and 5.7 seconds. The seconds show as a whole 5, with no leading
        // zero.
        Assert.Equal("总时间：2 : 5", Play.Find<Text>("Clock").text);
    }

    [Fact]
    public void PlayersDeathShowsTheResult()
    {
        Play.Start();
        Play.Find<Clock>("Clock").totalTime = 41;
        DataSaved data = Play.Find<DataSaved>("emmm");
        data.amountSkill = 3;
        data.amountBossDie = 1;
        Play.Find<HPScript>("Player").HP = 0;
        // The death step adds 0.02 s, so 41 shows as 41.02. The untaken-items line shows 5, the
        // count at the start.
        Host.Step();
        Assert.Equal("时间：41.02秒\n未获得情报：5\n杀敌数量：3\n击杀Boss数：1", Play.Find<Text>("Win01Canvas(Clone)").text);
        Assert.True(Play.Find<ProjectController>("ProjectController").isDie);
        Assert.Null(GameObject.Find("Terrain"));
        Assert.Null(GameObject.Find("Player"));
        Assert.Equal(8, Play.Find<Camera>("Grandfather").cullingMask);
    }

    [Fact]
    public void StillCharacterStaysWhereItIs()
    {
        Play.Start();
        Transform still = GameObject.Find("CXKTest").transform;
        Vector3 place = still.position;
        // Over 50 steps (1 s), CXKTest keeps its exact position while its CharacterController
        // reports it grounded.
        Host.Step(50);
        Assert.Equal(place, still.position);
        Assert.True(still.GetComponent<CharacterController>().isGrounded);
    }
}
