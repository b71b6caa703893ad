using UnityEngine;
using UnityEngine.UI;

public class CoinsDiamondsDisplayCount : MonoBehaviour
{
    public Text CoinsCountDisplay, DiamondsCountDisplay;

    // Start is called before the first frame update
    void Start()
    {
        // Every time this starts, the stored coin total is overwritten with zero, whatever was
        // saved.
        PlayerPrefs.SetInt("TotalCoins", 0);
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
