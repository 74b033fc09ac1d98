using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The gameplay jobs in the example's scene, driven by the stand-in engine's frame loop.
/// </summary>
public class GameplayTests
{
    private readonly GameData game = GameData.Instance;
    private readonly Scene scene;

    public GameplayTests()
    {
        game.isStartRun = true;
        game.IsPause = false;
        SingletonBase<BossManager>.Instance.deadBigBoss = null;
        scene = new Scene();
        Frames(1);
    }

    [Fact]
    public void MonsterPaysTimesTheMultiplesDoubledBelowTheRate()
    {
        game.CollectCoin = game.ScoreCount = game.CurEnergyNum = 0;
        game.CoinMultiple = 2;
        game.scoreDoubleRate = 1;
        scene.monster.GetItem();
        Assert.Equal((10, 200, 2), (game.CollectCoin, game.ScoreCount, game.CurEnergyNum));
    }

    [Fact]
    public void MonsterRunsHoldsStillWhilePausedAndIsKnockedAwayDroppingItsProps()
    {
        MonsterBase monster = scene.monster;
        monster.PlayItemAnimation();
        float z = monster.transform.position.z;
        Frames(1);
        Assert.Equal(z - 6.25f, monster.transform.position.z);
        game.IsPause = true;
        Vector3 hit = monster.transform.position;
        Frames(1);
        Assert.Equal(hit, monster.transform.position);
        game.IsPause = false;
        monster.BeAttackedAnimation();
        Assert.True(monster.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("BeHit"));
        Assert.Equal(hit, Active("CoinProp").Single().position);
        Assert.Empty(Active("FruitProp"));
        Assert.Equal(hit, Active("FX_hit01").Single().position);
        Vector3 knocked = monster.transform.position;
        Assert.True(knocked.y > hit.y && knocked.z > hit.z);
        game.IsPause = true;
        Frames(2);
        Assert.Equal(knocked, monster.transform.position);
        game.IsPause = false;
        Frames(3);
        Assert.True(monster.gameObject.activeSelf);
        Frames(1);
        Assert.False(monster.gameObject.activeSelf);
    }

    [Fact]
    public void BatFliesOnlyAfterItsScareAndWhenHitSticksToTheCameraThenHides()
    {
        TalkBianFuObs bat = scene.bat;
        bat.TriggerItemAnimation();
        Frames(14);
        Assert.Equal(60f, bat.transform.position.z);
        Frames(1);
        Assert.True(bat.transform.position.z > 60f);
        bat.BeAttackedAnimation();
        Assert.Same(PlayerCamera.Instance.transform, bat.transform.parent);
        Assert.Contains(bat.transform.localPosition.x, new[] { 0.8f, -0.8f });
        Assert.Single(Active("CoinProp"));
        Frames(4);
        Assert.True(bat.gameObject.activeSelf);
        Frames(1);
        Assert.False(bat.gameObject.activeSelf);
    }

    [Fact]
    public void MustKillKnocksTheBatAwayInsteadOfStickingItToTheCamera()
    {
        TalkBianFuObs bat = scene.killedBat;
        bat.MustKillEffect(0);
        Assert.Same(scene.section.transform, bat.transform.parent);
        Assert.True(bat.transform.position.y > 0);
    }

    [Fact]
    public void StopParticleHidesThePlayersParticleOfThatTypeOnceTheWaitIsOver()
    {
        GameObject[] particles = scene.player.particles;
        particles[0].GetComponent<ParticleItem>().StopParticle(PlayerParticleType.ProtectShield, 0.5f);
        Frames(1);
        Assert.True(particles[1].activeSelf);
        Frames(1);
        Assert.Equal((true, false), (particles[0].activeSelf, particles[1].activeSelf));
    }

    [Fact]
    public void GoldPropHidesWithoutADeadBossAndNearOneSpawnsItsItemOnce()
    {
        UnSeeProp prop = scene.unSeeProp;
        Assert.False(prop.gameObject.activeSelf);
        prop.gameObject.SetActive(true);
        prop.Init();
        SingletonBase<BossManager>.Instance.deadBigBoss = scene.boss;
        Frames(1);
        Assert.Empty(Active("CoinProp"));
        scene.boss.transform.position = new Vector3(0, 0, 26);
        Frames(1);
        Transform coin = Active("CoinProp").Single();
        Assert.Equal(new Vector3(0, 16, 20), coin.position);
        Assert.Contains(coin, scene.section.itemList);
        Frames(4);
        Assert.Equal(0f, coin.position.y, 3);
        Assert.Equal(new Vector3(0, 0, 20), Active("FX_jifen01").Single().position);
        prop.gameObject.SetActive(true);
        Frames(1);
        Assert.Single(Active("CoinProp"));
    }

    private static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.RunFrame(0.25f);
        }
    }

    private Transform[] Active(string name)
    {
        return scene.pooled.Where(item => item.gameObject.name == name && item.gameObject.activeSelf).ToArray();
    }
}
