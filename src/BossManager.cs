using UnityEngine;

/// <summary>
/// Boss 管理
/// </summary>
public class BossManager : SingletonBase<BossManager>
{
    public GameObject deadBigBoss;
}
