/*
 * Keeps the shared camera object at a fixed offset from this ship, taken from
 * GameManager.cameraPos at Start. It subscribes to the ship's damage event to play a shake that
 * ends by rotating the camera to a 45 degree pitch. PlayerRange changes the field of view, with a
 * separate sniper base for Long, Catapult and Trebuchet ships.
 */
using UnityEngine;
using DG.Tweening;

public class CameraControl : MonoBehaviour
{
    Vector3 distance;

    BaseShipModel baseShip;

    public static CameraControl cameraControl;
    void Start()
    {
        PrefabManager.prefabManager.cameraObje.transform.position = transform.position + GameManager.gameManager.cameraPos;
        // distance equals minus cameraPos, so Update subtracting it keeps the camera at that same
        // offset as the ship moves.
        distance = transform.position - PrefabManager.prefabManager.cameraObje.transform.position;
        baseShip = GetComponent<BaseShipModel>();
        baseShip.DamageShipEvent += DamageAnim;
        cameraControl = this;
    }

    // Update is called once per frame
    void Update()
    {
        PrefabManager.prefabManager.cameraObje.transform.position = transform.position - distance;
    }

    /// <summary>
    /// While a shake sequence runs, further damage events are ignored until OnComplete calls
    /// NextDamageAnim.
    /// </summary>
    bool isDamage;
    void DamageAnim()
    {
        if (!isDamage)
        {
            var seg = DOTween.Sequence().OnComplete(NextDamageAnim);
            seg.Append(PrefabManager.prefabManager.cameraObje.transform.DOShakeRotation(0.3f, 1f));
            seg.Append(PrefabManager.prefabManager.cameraObje.transform.DORotate(new Vector3(45f, 0, 0), 0.1f));
            isDamage = true;
        }
    }


    private void NextDamageAnim()
    {
        isDamage = false;
    }

    /// <summary>
    /// The value passed is base plus range times rangeView; for example base 60, range 2 and
    /// rangeView 5 give 70.
    /// </summary>
    public void PlayerRange(float range = 0)
    {
        if (baseShip.shipType == EnumManager.ShipType.Long ||  baseShip.shipType == EnumManager.ShipType.Catapult || baseShip.shipType == EnumManager.ShipType.Trebuchet)
            AnimationManager.Instance.CameraAnim(PrefabManager.prefabManager.cam, 1f, GameManager.gameManager.sniperFieldOfView + range * GameManager.gameManager.rangeView);
        else
            AnimationManager.Instance.CameraAnim(PrefabManager.prefabManager.cam, 1f, GameManager.gameManager.fieldOfView + range * GameManager.gameManager.rangeView);
    }
}
