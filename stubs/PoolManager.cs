// Stand-in for PoolManager (PathologicalGames), which can't be had here: pools of instances made
// beforehand, as preloading does.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PathologicalGames
{
    public static class PoolManager
    {
        public static readonly Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();
    }

    public class SpawnPool
    {
        private readonly List<Transform> instances = new List<Transform>();

        public void Add(Transform instance)
        {
            instance.gameObject.SetActive(false);
            instances.Add(instance);
        }

        public Transform Spawn(string prefabName)
        {
            Transform instance = instances.First(item => item.gameObject.name == prefabName && !item.gameObject.activeSelf);
            instance.gameObject.SetActive(true);
            return instance;
        }
    }
}
