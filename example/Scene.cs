using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

/// <summary>
/// The scene that the engine would load, built in code from the game's classes.
/// </summary>
public class Scene
{
    public readonly PlayerParticleController player = new GameObject("Player").AddComponent<PlayerParticleController>();
    public readonly Section section = new GameObject("Section").AddComponent<Section>();
    public readonly GameObject boss = new GameObject("BigBoss");
    public readonly List<Transform> pooled = new List<Transform>();
    public readonly MonsterBase monster;
    public readonly TalkBianFuObs bat;
    public readonly TalkBianFuObs killedBat;
    public readonly UnSeeProp unSeeProp;

    public Scene()
    {
        new GameObject("PlayerCamera").AddComponent<PlayerCamera>().transform.position = new Vector3(0, 3, -5);
        player.particles = new[] { new GameObject("Magnet"), new GameObject("ProtectShield") };
        foreach (GameObject particle in player.particles)
        {
            particle.transform.parent = player.transform;
            particle.AddComponent<ParticleItem>();
        }
        PoolManager.Pools["ItemPool"] = new SpawnPool();
        PoolManager.Pools["ParticlePool"] = new SpawnPool();
        for (int i = 0; i < 4; i++)
        {
            Preload("ItemPool", "CoinProp").AddComponent<PropBase>().id = 1;
            Preload("ItemPool", "FruitProp").AddComponent<PropBase>().id = 2;
            Preload("ParticlePool", "FX_hit01");
            Preload("ParticlePool", "FX_jifen01");
        }
        monster = Place<MonsterBase>("Monster", 3, new Vector3(0, 0, 40));
        bat = Place<TalkBianFuObs>("TalkBianFu", 4, new Vector3(2, 0, 60));
        killedBat = Place<TalkBianFuObs>("TalkBianFu", 4, new Vector3(-2, 0, 70));
        unSeeProp = Place<UnSeeProp>("UnSeeProp", 1, new Vector3(0, 0, 20));
        boss.transform.position = new Vector3(0, 0, 35);
    }

    private GameObject Preload(string pool, string name)
    {
        GameObject instance = new GameObject(name);
        PoolManager.Pools[pool].Add(instance.transform);
        pooled.Add(instance.transform);
        return instance;
    }

    private T Place<T>(string name, int id, Vector3 position) where T : PropBase, new()
    {
        GameObject item = new GameObject(name);
        item.transform.parent = section.transform;
        item.transform.position = position;
        T prop = item.AddComponent<T>();
        prop.belongSection = section;
        if (prop is MonsterBase monster)
        {
            item.AddComponent<Animator>();
            item.AddComponent<MonsterAnimatorManager>();
            monster.itemAnimCollider = item.AddComponent<BoxCollider>();
        }
        if (prop is TalkBianFuObs talkBat)
        {
            talkBat.itemCollider = item.AddComponent<BoxCollider>();
        }
        prop.Init();
        prop.SetData(id);
        return prop;
    }
}
