using UnityEngine;

/// <summary>
/// A shot made by BaseShipModel.CreateBullet: it flies until it has covered its range or hits a
/// ship other than the one that fired it.
/// </summary>
public class Bullet : MonoBehaviour
{
    public BaseShipModel owner;
    public float power;
    public float range;
    public Vector3 direction;
    public float speed;
    float covered;

    void Update()
    {
        transform.position = transform.position + direction * (speed * Time.deltaTime);
        covered += speed * Time.deltaTime;

        foreach (Collider hit in Physics.OverlapSphere(transform.position, transform.localScale.x))
        {
            BaseShipModel ship = hit.GetComponent<BaseShipModel>();
            if (ship != null && ship != owner)
            {
                ship.TakeDamage(power);
                Destroy(gameObject);
                return;
            }
        }

        if (covered >= range)
            Destroy(gameObject);
    }
}
