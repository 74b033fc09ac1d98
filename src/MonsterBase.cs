/*
 * Monster obstacles that grant coins, score and energy when collected, and that walk along the
 * track or fly off when hit. SetData loads the reward amounts by id, and GetItem later adds them
 * to the shared GameData totals, with a random chance of doubling coins and score. Movement runs
 * as coroutines started by name, so subclasses can stop them by the same name.
 * MonsterAnimatorManager is looked up in Init, so Init must run before any of the animation
 * methods.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// 怪物基类
/// </summary>
public class MonsterBase : ObstacleBase
{
    [HideInInspector]
    public int addCoin;
    [HideInInspector]
    public int addScore;
    [HideInInspector]
    public int addPower;

    protected MonsterAnimatorManager monsterAnimator;
    /// <summary>
    /// Set again on each GetItem call before use; 1 normally, 2 when the doubling roll succeeds.
    /// </summary>
    private int coinDouble = 1;
    private int scoreDouble = 1;

    public float moveSpeed = 25f;
    protected Vector3 moveDir = Vector3.back;

    public override void Init()
    {
        base.Init();
        monsterAnimator = transform.GetComponentInChildren<MonsterAnimatorManager>();
        monsterAnimator.Init();

        if (itemAnimCollider != null)
            itemAnimCollider.enabled = true;
    }

    public override void SetData(int id)
    {
        base.SetData(id);
        addCoin = ItemData.Instance.GetAddCoin(id);
        addScore = ItemData.Instance.GetAddScore(id);
        addPower = ItemData.Instance.GetAddPower(id);
    }

    /// <summary>
    /// The coin and score rolls are separate, so either, both or neither may double. Example:
    /// addCoin 5, CoinMultiple 2 and a successful roll add 5 * 2 * 2 = 20 coins.
    /// </summary>
    public override void GetItem()
    {
        base.GetItem();
        if (addCoin > 0)
        {
            // A roll below coinDoubleRate doubles, so the rate is the chance of doubling; a rate
            // of 0 never doubles.
            if (UnityEngine.Random.Range(0f, 1f) >= GameData.Instance.coinDoubleRate)
            {
                coinDouble = 1;
            }
            else
            {
                coinDouble = 2;
            }
            GameData.Instance.CollectCoin += addCoin * GameData.Instance.CoinMultiple * coinDouble;
        }
        if (addScore > 0)
        {
            if (UnityEngine.Random.Range(0f, 1f) >= GameData.Instance.scoreDoubleRate)
            {
                scoreDouble = 1;
            }
            else
            {
                scoreDouble = 2;
            }
            GameData.Instance.ScoreCount += addScore * GameData.Instance.ScoreMultiple * scoreDouble;
        }
        if (addPower > 0)
        {
            // Energy has no multiplier or doubling roll.
            GameData.Instance.CurEnergyNum += addPower;
        }
    }

    public override void PlayItemAnimation()
    {
        if (itemAnimCollider != null)
            itemAnimCollider.enabled = false;
        monsterAnimator.Run();
        // Started by string name so that StopCoroutine("MovingItem") can stop it later.
        StartCoroutine("MovingItem");
    }

    public override void BeAttackedAnimation()
    {
        base.BeAttackedAnimation();
        monsterAnimator.BeHit();
    }

    IEnumerator MovingItem()
    {
        while (gameObject.activeInHierarchy)
        {
            // Holds the monster in place while the game is paused, not yet running or the player
            // is dead, without ending the coroutine.
            while (GameData.Instance.IsPause || !GameData.Instance.isStartRun || GameData.Instance.IsDead)
            {
                yield return null;
            }
            // Translate works in local space, so moveDir is taken relative to the monster's own
            // facing.
            transform.Translate(moveDir * moveSpeed * Time.deltaTime);
            yield return null;
        }
    }

    /// <summary>
    /// Knocks the monster up and forward with a small random sideways drift, spinning it for one
    /// second of unpaused time, then deactivates it.
    /// </summary>
    IEnumerator BeHitMovingItem()
    {
        flytime = 1f;
        attackSpeed = 120f;
        attackDirect = Vector3.up * 0.2f + transform.forward + (transform.right * UnityEngine.Random.Range(-0.05f, 0.05f));
        rotateSpeed = 100f;
        rotateDirect = transform.forward;
        while (flytime > 0)
        {
            while (GameData.Instance.IsPause)
                yield return null;
            flytime -= Time.deltaTime;
            transform.position += attackDirect * attackSpeed * Time.deltaTime;
            transform.Rotate(rotateDirect * rotateSpeed * Time.deltaTime, Space.World);
            yield return null;
        }
        gameObject.SetActive(false);
    }

    protected override void PlayHitObsAction()
    {
        // StartCoroutine fails on an inactive GameObject, so the knock-back is skipped when the
        // object is already hidden.
        if (gameObject.activeInHierarchy)
            StartCoroutine("BeHitMovingItem");
    }
}
