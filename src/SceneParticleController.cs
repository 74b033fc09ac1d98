using PathologicalGames;
using UnityEngine;

/// <summary>
/// 场景特效控制
/// </summary>
public class SceneParticleController : SingletonBase<SceneParticleController>
{
    public void PlayParticle(string name, Vector3 position)
    {
        PoolManager.Pools["ParticlePool"].Spawn(name).position = position;
    }
}
