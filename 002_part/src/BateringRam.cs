/*
 * Ship that fires from every cannon position at once once reloadTime exceeds 1, then resets it and
 * plays the cannon animation; each projectile's mesh and first child are hidden, and the particle
 * effect at the same index plays, scaled to shot range.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BateringRam : BaseShipModel
{
    public List<ParticleSystem> fireEffects = new List<ParticleSystem>();
    public override void Fire()
    {
        if (reloadTime > 1)
        {
            fireSpeedBoost = 1.5f;
            for (int i = 0; i < cannonPos.Length; i++)
            {

                var bulletObj = CreateBullet(GameManager.gameManager.bulletSizeLarge, totalProp.GunPower, totalProp.ShotRange,
                  GameManager.gameManager.bulletSpeedSmall, cannonPos[i].position, cannonPos[i].forward);

                bulletObj.GetComponent<MeshRenderer>().enabled = false;
                bulletObj.transform.GetChild(0).gameObject.SetActive(false);
                
                // fireEffects is indexed in step with cannonPos, so it needs at least as many
                // entries.
                var main = fireEffects[i].main;
                // Example: ShotRange 4 gives lifetime 12, simulation speed about 11.33 and
                // emission rate 80.
                main.startLifetime = totalProp.ShotRange * 3;
                main.simulationSpeed = totalProp.ShotRange * (0.666666666f) + 8.666666666f;
                var emission = fireEffects[i].emission;
                emission.rateOverTime = totalProp.ShotRange * 20;

                fireEffects[i].Play();
            }


            CannonAnim();
            reloadTime = 0;
        }
    }
}
