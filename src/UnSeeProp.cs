/*
 * An invisible placeholder that turns into a real prop once a dead big boss comes within 8 units
 * of it. The prop is spawned from the "ItemPool" pool under the name of propType. It is added to
 * the section's item list and dropped in from 16 units above with a bounce, and then the
 * placeholder hides itself. When no dead boss exists, the placeholder deactivates itself.
 */
using DG.Tweening;
using PathologicalGames;
using UnityEngine;

/// <summary>
/// 金装道具
/// </summary>
public class UnSeeProp : PropBase
{
    private SpawnPool itemPool;
    public PropType propType = PropType.CoinProp;     //默认改道具为金币道具
    /// <summary>
    /// Keeps the prop from being spawned more than once.
    /// </summary>
    private bool isChanged;                                               //用于判断道具是否被变过一次，一旦满足条件就变，避免触发多次
    private Transform selfTran;
    private Transform bossTran;

    public enum PropType
    {
        CoinProp,    //金币
        CoinBagProp, //金币袋
        GoldBrickProp,//金砖

        LeafProp,      //树叶
        FruitProp,     //水果
        FlowerProp,   //花

        MagnetProp,  //磁铁道具
        ProtectShieldProp, //护罩道具
    }

    public override void Init()
    {
        base.Init();
        itemPool = PoolManager.Pools["ItemPool"];
        selfTran = transform;
        isChanged = false;
        // Hides all children, so the placeholder itself shows nothing.
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    void Update()
    {
        if (SingletonBase<BossManager>.Instance.deadBigBoss == null)
        {
            // Deactivating also stops any later Update calls on this object.
            gameObject.SetActive(false);               //没有死亡的 Boss 时隐藏该物体
            return;
        }
        if (!isChanged && Vector3.Distance(SingletonBase<BossManager>.Instance.deadBigBoss.transform.position, selfTran.position) < 8)       //当 Boss 在该物体的附近时执行
        {
            isChanged = true;               //置为 true 表示只变身一次
            // The pool entry must be named exactly like the enum member, e.g. "MagnetProp".
            Transform prop = itemPool.Spawn(propType.ToString());
            prop.parent = selfTran.parent;
            prop.position = selfTran.position;
            belongSection.itemList.Add(prop);              //将道具添加到 Section 中的道具列表，用于移动
            PropBase propBase = prop.GetComponent<PropBase>();
            propBase.Init();
            // Uses the spawned prop's own id to load its data.
            propBase.SetData(propBase.id);
            // From() makes the tween start 16 units above and end at the placeholder's position
            // over 1 second.
            prop.DOMove(selfTran.position + new Vector3(0, 16, 0), 1).From().SetEase(Ease.OutBounce).OnComplete(Complete);
            this.gameObject.SetActive(false);
        }
    }

    void Complete()
    {
        // Uses the placeholder's transform, which still holds the spawn position after the object
        // is deactivated.
        SceneParticleController.Instance.PlayParticle("FX_jifen01", transform.position);
    }
}
