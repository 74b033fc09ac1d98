/// <summary>
/// 游戏运行数据
/// </summary>
public class GameData : SingletonBase<GameData>
{
    public float coinDoubleRate;
    public float scoreDoubleRate;
    public int CollectCoin;
    public int CoinMultiple = 1;
    public int ScoreCount;
    public int ScoreMultiple = 1;
    public int CurEnergyNum;
    public bool IsPause;
    public bool isStartRun;
    public bool IsDead;
}
