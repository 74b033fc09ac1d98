/// <summary>
/// 编辑器中的预制体类型
/// </summary>
public enum EditItemType
{
    Prop,
    Obstacle,
}
