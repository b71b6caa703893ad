using UnityEngine;
using UnityEngine.UI;

public class CoinsDiamondsDisplayCount : MonoBehaviour
{
    public Text CoinsCountDisplay, DiamondsCountDisplay;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Each text is optional; an unassigned one is skipped and the other still updates.
        if (CoinsCountDisplay != null)
            CoinsCountDisplay.text = PlayerPrefs.GetInt("TotalCoins").ToString();

        if (DiamondsCountDisplay != null)
            DiamondsCountDisplay.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
    }
}
