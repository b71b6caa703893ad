using System.Collections.Generic;
using UnityEngine;

namespace SAL
{
    /// <summary>
    /// Pools copies of a template per index: a released item is handed out again before a new
    /// copy is made.
    /// </summary>
    public class Pooling : MonoBehaviour
    {
        Dictionary<int, GameObject> templates = new Dictionary<int, GameObject>();
        Dictionary<int, List<GameObject>> released = new Dictionary<int, List<GameObject>>();

        public void PoolingInstate(int index, GameObject template)
        {
            templates[index] = template;
            released[index] = new List<GameObject>();
        }

        public GameObject CreateObject(Vector3 position, int index = 0)
        {
            GameObject item;
            List<GameObject> pool = released[index];
            if (pool.Count > 0)
            {
                item = pool[pool.Count - 1];
                pool.RemoveAt(pool.Count - 1);
            }
            else
            {
                item = Instantiate(templates[index]);
            }
            item.transform.position = position;
            item.SetActive(true);
            return item;
        }

        public void DestroyObject(GameObject item, int index)
        {
            item.SetActive(false);
            // An item released twice is still pooled once.
            if (!released[index].Contains(item))
                released[index].Add(item);
        }
    }
}
