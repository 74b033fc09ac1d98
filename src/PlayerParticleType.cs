/// <summary>
/// 玩家特效类型
/// </summary>
public enum PlayerParticleType
{
    Magnet,
    ProtectShield,
}
