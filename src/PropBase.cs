using UnityEngine;

/// <summary>
/// 道具基类
/// </summary>
public class PropBase : MonoBehaviour
{
    public int id;
    public Section belongSection;

    public virtual void Init()
    {
    }

    public virtual void SetData(int id)
    {
        this.id = id;
    }

    public virtual void GetItem()
    {
        gameObject.SetActive(false);
    }
}
