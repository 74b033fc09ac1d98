using UnityEngine;

/// <summary>
/// 玩家特效控制
/// </summary>
public class PlayerParticleController : MonoBehaviour
{
    private static PlayerParticleController instance;
    // Indexed by PlayerParticleType.
    public GameObject[] particles;

    public static PlayerParticleController Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
    }

    public void HideParticle(PlayerParticleType type)
    {
        particles[(int)type].SetActive(false);
    }
}
