/*
 * Shows an item's price and lock overlay, keeps its unlocked flag in PlayerPrefs under the key
 * prefix+id, and spends TotalCoins when Purchase unlocks it.
 */
using UnityEngine;
using UnityEngine.UI;

public class LockController : MonoBehaviour
{
    public int price;
    public Text priceText;
    private int totalCoins;
    public GameObject lockImage;
    public bool islocked;
    public string prefix;
    public int id;
    private void OnEnable()
    {
        totalCoins = PlayerPrefs.GetInt("TotalCoins");
        // A price of zero or less marks the item unlocked on every enable.
        if (price <= 0)
        {
            PlayerPrefs.SetInt(prefix+id, 1);
        }
        priceText.text = price.ToString();
        // A missing key reads as 0, so items never bought start locked.
        if(PlayerPrefs.GetInt(prefix+id)==0)
        {
          SetLocked(true);
        }
        else
        {
           SetLocked(false);
        }
        
    }

    public void Purchase()
    {
        totalCoins = PlayerPrefs.GetInt("TotalCoins");
        totalCoins -=price;
        // The stored total stays at zero or above: 30 coins with price 50 gives -20, which is
        // saved as 0.
        if (totalCoins <= 0)
        {
          totalCoins = 0;
        }
        PlayerPrefs.SetInt("TotalCoins",totalCoins);
        Debug.Log("prefix "+ prefix+" id "+id );
        PlayerPrefs.SetInt(prefix+id,1);
        SetLocked(false);
    }

    void SetLocked(bool locked)
    {
      islocked =locked;
      lockImage.SetActive(locked);
    }
}
