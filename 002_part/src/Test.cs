/*
 * Exercises the SAL Pooling component: Start attaches a pool and sets it up with a new GameObject,
 * then each frame creates an item five times and passes each to DestroyObject with 0 as the second
 * argument.
 */
using UnityEngine;
using SAL;
public class Test : MonoBehaviour
{
    // Start is called before the first frame update
    Pooling testPool;
    void Start()
    {
        // Start runs before the first Update, which uses testPool without a null check.
        testPool = gameObject.AddComponent<Pooling>();
        testPool.PoolingInstate(0,new GameObject());
    }

    // Update is called once per frame
    void Update()
    {
        GameObject item = testPool.CreateObject(Vector3.back);
        testPool.DestroyObject(item, 0);
        item = testPool.CreateObject(Vector3.back);
        testPool.DestroyObject(item, 0);
        item = testPool.CreateObject(Vector3.back);
        testPool.DestroyObject(item, 0);
        item = testPool.CreateObject(Vector3.back);
        testPool.DestroyObject(item, 0);
        item = testPool.CreateObject(Vector3.back);
        testPool.DestroyObject(item, 0);
        // Passes the same item a second time, exercising a repeated release of one object.
        testPool.DestroyObject(item, 0);
    }
}
