using UnityEngine;

/// <summary>
/// Keeps one instance across scenes; the getter creates a host GameObject on demand when none
/// exists in the scene.
/// </summary>
public class UnitySingleton : MonoBehaviour
{
    private static UnitySingleton instance;

    public static UnitySingleton Instance 
    {
        get 
        {
            if(instance == null)
            {
                instance = FindObjectOfType<UnitySingleton>();

                if (instance == null)
                {
                    var newObject = new GameObject();
                    newObject.name = typeof(UnitySingleton).Name;
                    instance = newObject.AddComponent<UnitySingleton>();
                }
            }
                
            return instance;
        }
    }


    /// <summary>
    /// The first instance to wake, or the one the getter found before it woke, claims the slot and
    /// survives scene loads; any later copy destroys its whole GameObject.
    /// </summary>
    public virtual void Awake()
    {
        if (instance == null || instance == this)
        {
            Debug.Log("This Will Get Called One Time Only, No Matter What Happens");
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
}
