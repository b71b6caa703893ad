/*
 * Ship that fires three small bullets once reloadTime exceeds 1: the first two at normal range and
 * slow speed, and the third from cannonPos[2] at medium speed with range multiplied by
 * sniperRange. cannonPos therefore needs at least three entries.
 */
using UnityEngine;

public class Long : BaseShipModel
{

    public override void Fire()
    {        
        if(reloadTime > 1)
        {
            CreateBullet(GameManager.gameManager.bulletSizeSmall, totalProp.GunPower, totalProp.ShotRange,
                    GameManager.gameManager.bulletSpeedSmall, cannonPos[0].position, cannonPos[0].forward);
            CreateBullet(GameManager.gameManager.bulletSizeSmall, totalProp.GunPower, totalProp.ShotRange,
                    GameManager.gameManager.bulletSpeedSmall, cannonPos[1].position, cannonPos[1].forward);
            CreateBullet(GameManager.gameManager.bulletSizeSmall, totalProp.GunPower, totalProp.ShotRange*GameManager.gameManager.sniperRange,
                    GameManager.gameManager.bulletSpeedMedium, cannonPos[2].position, cannonPos[2].forward);
            reloadTime = 0;
            CannonAnim();
        }
    }

}
