// Tests of the jobs that rest on contacts: colliders touching, collision messages and ray casts.
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ContactTests
{
    /// <summary>
    /// Vertical held at 1 for 40 steps walks the player into Item1, which is then gone. The item
    /// count falls from its starting 5 to 4, and the pickup prints getItem.
    /// </summary>
    [Fact]
    public void WalkingIntoAnItemCollectsItAndTouchingABuffHeals()
    {
        Play.Start();
        StringWriter sounds = Play.Listen();
        Input.axes["Vertical"] = 1;
        Host.Step(40);
        // Input.axes is static, so values left in it would keep moving the player in later steps
        // and tests.
        Input.axes.Clear();
        Assert.Null(GameObject.Find("Item1"));
        Assert.Equal(4, Play.Find<DataSaved>("emmm").amountOfHan);
        Assert.Contains("getItem", sounds.ToString());
        HPScript player = Play.Find<HPScript>("Player");
        // HP is lowered to 50 so the heal can show: a buff spawned on the player raises it to 80
        // within two steps and is used up.
        player.HP = 50;
        Object.Instantiate(Play.Find<BuffScript>("BuffSpawner").obj, player.transform.position, new Quaternion(0, 0, 0, 0));
        Host.Step(2);
        Assert.Equal(80, player.HP);
        Assert.Equal(0, Play.Count("Buff"));
    }

    /// <summary>
    /// One ball leaves a plain enemy at 85 HP and a boss at 99.5.
    /// </summary>
    [Theory]
    [InlineData(false, 85)]
    [InlineData(true, 99.5)]
    public void BallHurtsAnEnemyAndSetsItChasing(bool boss, float left)
    {
        Play.Start();
        GameObject enemy = Play.Enemy(boss, new Vector3(116, 0, 122));
        Play.Find<CharTest>("Player").basketball.GetComponent<BallScript>().Shot();
        Host.Step(30);
        Assert.Equal(left, enemy.GetComponent<HPScript>().HP);
        Assert.True(enemy.GetComponent<ChaseScript>().enabled);
    }

    [Fact]
    public void EnemyThatSeesThePlayerChasesLosesItsLightAndStopsScanning()
    {
        Play.Start();
        StringWriter sounds = Play.Listen();
        // At (116, 0, 106) the enemy finds the player within ten steps. Finding it turns chasing
        // on, turns the ray scan off, removes the enemy's light and prints findMe.
        GameObject enemy = Play.Enemy(false, new Vector3(116, 0, 106));
        Host.Step(10);
        Assert.True(enemy.GetComponent<ChaseScript>().enabled);
        Assert.False(enemy.GetComponent<RayScript>().enabled);
        Assert.Null(enemy.GetComponentInChildren<Light>());
        Assert.Contains("findMe", sounds.ToString());
    }

    /// <summary>
    /// A boss is placed 25 units away instead of 10, and once in reach it takes 2 HP a step where a
    /// plain enemy takes 1.
    /// </summary>
    [Theory]
    [InlineData(false, 10, 1)]
    [InlineData(true, 25, 2)]
    public void ChasingEnemyWalksToThePlayerAndHurtsItWithinReach(bool boss, float away, float hurt)
    {
        Play.Start();
        HPScript player = Play.Find<HPScript>("Player");
        GameObject enemy = Play.Enemy(boss, player.transform.position - Vector3.forward * away);
        enemy.GetComponent<ChaseScript>().enabled = true;
        // After five steps the enemy is not yet in reach, so HP is still 100. The 60 steps that
        // follow bring it close.
        Host.Step(5);
        Assert.Equal(100, player.HP);
        Host.Step(60);
        float hp = player.HP;
        // HP is compared across one step, so the check holds however many earlier steps already
        // hurt the player.
        Host.Step();
        Assert.Equal(hp - hurt, player.HP);
    }

    [Fact]
    public void ChasingCxkSpeedsUpWithTheSlider()
    {
        Play.Start();
        ChaseScript cxk = Play.Enemy(false, new Vector3(60, 0, 60)).GetComponent<ChaseScript>();
        cxk.enabled = true;
        Host.Step(5);
        Assert.Equal(15, cxk.moveSpeed);
        Play.Find<Slider>("Slider").value = 1;
        Host.Step(5);
        Assert.True(cxk.moveSpeed > 15);
    }

    /// <summary>
    /// bossKills is 1 only for the boss, so only a boss death adds to amountBossDie.
    /// </summary>
    [Theory]
    [InlineData(false, 0)]
    [InlineData(true, 1)]
    public void EnemyLosesItsLimbsAndItsDeathCountsAKill(bool boss, int bossKills)
    {
        Play.Start();
        GameObject enemy = Play.Enemy(boss, new Vector3(60, 0, 60));
        HPScript hp = enemy.GetComponent<HPScript>();
        Host.Step();
        // The children are Head, RightArm, LeftArm, Body, ...: as each limb goes, Body moves up one.
        foreach ((float left, int body) in new[] { (59f, 2), (39f, 1), (10f, 0) })
        {
            // HP 59, 39 and 10 each cost one more limb, and each check follows a step.
            hp.HP = left;
            Host.Step();
            Assert.Equal("Body", enemy.transform.GetChild(body).name);
        }
        hp.HP = 0;
        Host.Step();
        DataSaved data = Play.Find<DataSaved>("emmm");
        // 9 is one below the ten enemies made at the start, and the kill adds 1 to amountSkill.
        Assert.Equal(9, data.amountOfCXK);
        Assert.Equal(1, data.amountSkill);
        Assert.Equal(bossKills, data.amountBossDie);
        Assert.DoesNotContain(enemy, Host.objects);
    }
}
