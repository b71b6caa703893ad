using UnityEngine;

/// <summary>
/// A product bought once, with coins or with diamonds. Whether it was bought is saved under
/// "Product" + ProductId.
/// </summary>
[System.Serializable]
public class ProductInfo
{
    public int ProductId;
    public int PriceInCoins;
    public int PriceInDiamonds;
    public bool IsPurchased;

    public void Init()
    {
        IsPurchased = PlayerPrefs.GetInt("Product" + ProductId) == 1;
    }

    public void TryPurchaseWithCoins()
    {
        TryPurchase("TotalCoins", PriceInCoins);
    }

    public void TryPurchaseWithDiamonds()
    {
        TryPurchase("TotalDiamonds", PriceInDiamonds);
    }

    void TryPurchase(string totalKey, int price)
    {
        int total = PlayerPrefs.GetInt(totalKey);
        if (IsPurchased || total < price)
            return;
        PlayerPrefs.SetInt(totalKey, total - price);
        PlayerPrefs.SetInt("Product" + ProductId, 1);
        IsPurchased = true;
    }
}
