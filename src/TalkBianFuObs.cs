/*
 * A talking bat monster. It moves toward its forward direction at a lower speed, and it only
 * starts moving 3.533 seconds after TriggerItemAnimation plays its scare. When attacked, it stops
 * moving and sticks to the camera for about a second before hiding.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 会说话的蝙蝠
/// </summary>
public class TalkBianFuObs : MonsterBase
{
    public BoxCollider itemCollider;

    public override void Init()
    {
        base.Init();
        moveDir = Vector3.forward;
        moveSpeed = 15;
        monsterAnimator.Talk();
        itemCollider.enabled = true;
    }

    /// <summary>
    /// Left empty so the base class does not start MovingItem here; TriggerItemAnimation starts
    /// movement instead.
    /// </summary>
    public override void PlayItemAnimation()
    {

    }

    public override void TriggerItemAnimation()
    {
        monsterAnimator.Scare();
        StartCoroutine("MoveForward");
    }

    IEnumerator MoveForward()
    {
        yield return new WaitForSeconds(3.533f);
        StartCoroutine("MovingItem");
    }

    public override void BeAttackedAnimation()
    {
        // Both coroutines were started by name, so they can be stopped by name; this keeps a
        // pending MoveForward from restarting movement.
        StopCoroutine("MoveForward");
        StopCoroutine("MovingItem");
        this.DropItem();
        PlayHitParticle();
        monsterAnimator.HitScreen();
        StartCoroutine("IEHitScreen");
    }

    IEnumerator IEHitScreen()
    {
        itemCollider.enabled = false;
        this.transform.parent = PlayerCamera.Instance.transform;
        float randomX = UnityEngine.Random.Range(0f, 1f);
        // A roll above 0.5 puts the bat on the right (x = 0.8), otherwise on the left (x = -0.8),
        // at camera-local height 1 with its z kept.
        int lrValue = randomX > 0.5f ? 1 : -1;
        this.transform.localPosition = new Vector3(0.8f * lrValue, 1f, transform.localPosition.z);

        yield return new WaitForSeconds(1.033f);
        this.gameObject.SetActive(false);
    }
    public override void MustKillEffect(int modelType)
    {
        StopCoroutine("MoveForward");
        StopCoroutine("MovingItem");
        // Calls MonsterBase's attacked animation, skipping this class's camera-hit override.
        base.BeAttackedAnimation();
    }
}
