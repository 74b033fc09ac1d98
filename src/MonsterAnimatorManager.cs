using UnityEngine;

/// <summary>
/// 怪物动画管理
/// </summary>
public class MonsterAnimatorManager : MonoBehaviour
{
    private Animator animator;

    public void Init()
    {
        animator = GetComponent<Animator>();
    }

    public void Run()
    {
        animator.Play("Run");
    }

    public void BeHit()
    {
        animator.Play("BeHit");
    }

    public void Talk()
    {
        animator.Play("Talk");
    }

    public void Scare()
    {
        animator.Play("Scare");
    }

    public void HitScreen()
    {
        animator.Play("HitScreen");
    }
}
