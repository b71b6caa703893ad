using UnityEngine;

public class RotationHandler : MonoBehaviour
{
    public float speed = 50;
    public float rotationLimit = 360;
    public float x, y;
    public float z = 1;
    public Vector3 startingAngles, limitedAngles;
    public bool movingToUpperLimit = false;
    bool positionSet = false;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 vector = new Vector3(x, y, z);

        transform.Rotate(vector * speed * Time.deltaTime);
    }
}
