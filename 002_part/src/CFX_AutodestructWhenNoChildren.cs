using UnityEngine;

//It will destroy itself when there is no child GameObject inside this one.

public class CFX_AutodestructWhenNoChildren : MonoBehaviour
{
    /// <summary>
    /// Checked every frame, so the object is removed on the first frame it has no children.
    /// </summary>
    void Update()
    {
        if (transform.childCount == 0)
            Destroy(gameObject);
    }
}
