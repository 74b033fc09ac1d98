/*
 * Hides a player particle after a delay by storing the type and wait time, then running a
 * coroutine that calls the controller.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ParticleItem : MonoBehaviour
{

    private PlayerParticleType pType;
    private float waitTime;
    public void StopParticle(PlayerParticleType pType, float waitTime)
    {
        this.pType = pType;
        this.waitTime = waitTime;
        // On an inactive object no coroutine starts, so the particle is never hidden.
        if (gameObject.activeInHierarchy)
            StartCoroutine("IEStopParticle");
    }

    IEnumerator IEStopParticle()
    {
        yield return new WaitForSeconds(waitTime);
        PlayerParticleController.Instance.HideParticle(pType);
    }
}
