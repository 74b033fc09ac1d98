using PathologicalGames;
using UnityEngine;

/// <summary>
/// 障碍物基类
/// </summary>
public class ObstacleBase : PropBase
{
    public Collider itemAnimCollider;
    protected float flytime;
    protected float attackSpeed;
    protected Vector3 attackDirect;
    protected float rotateSpeed;
    protected Vector3 rotateDirect;

    public virtual void PlayItemAnimation()
    {
    }

    public virtual void TriggerItemAnimation()
    {
    }

    public virtual void BeAttackedAnimation()
    {
        DropItem();
        PlayHitParticle();
        PlayHitObsAction();
    }

    public virtual void MustKillEffect(int modelType)
    {
        BeAttackedAnimation();
    }

    protected void DropItem()
    {
        if (!ItemData.Instance.GetIsDropFruit(id))
        {
            return;
        }
        string[] names = ConvertTool.StringToAnyTypeArray<string>(ItemData.Instance.GetDropPropArr(id), '|');
        float[] rates = ConvertTool.StringToAnyTypeArray<float>(ItemData.Instance.GetDropPropRateArr(id), '|');
        for (int i = 0; i < names.Length; i++)
        {
            if (Random.Range(0f, 1f) < rates[i])
            {
                PoolManager.Pools["ItemPool"].Spawn(names[i]).position = transform.position;
            }
        }
    }

    protected void PlayHitParticle()
    {
        SceneParticleController.Instance.PlayParticle("FX_hit01", transform.position);
    }

    protected virtual void PlayHitObsAction()
    {
        gameObject.SetActive(false);
    }
}
