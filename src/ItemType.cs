/// <summary>
/// 道具类型
/// </summary>
public enum ItemType
{
    Coin,
    Fruit,
    Monster,
}
