/*
 * Fires one small bullet from every cannon position at once, each aimed along that cannon's
 * forward direction, then plays the cannon animation.
 */
using UnityEngine;

public class Fighter : BaseShipModel
{
    /// <summary>
    /// Does nothing until reloadTime exceeds 1, and resets it to 0 after a volley.
    /// </summary>
    public override void Fire()
    {
        //Shoot Bullets
        if (reloadTime > 1)
        {
            for (int n = 0; n < cannonPos.Length; n++)
            {
                CreateBullet(GameManager.gameManager.bulletSizeSmall, totalProp.GunPower,
                totalProp.ShotRange, GameManager.gameManager.bulletSpeedSmall,
                cannonPos[n].position, cannonPos[n].forward);
            }
            //cannon animation
            CannonAnim();
            //Time Reset
            reloadTime = 0;
        }
    }
}
