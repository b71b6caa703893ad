/*
 * Numbers the products and sends coin or diamond purchase requests to them by index.
 */
using UnityEngine;

public class ProductsPurchaseHandler : MonoBehaviour
{
    public ProductInfo[] Products;

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < Products.Length; i++)
        {
            // Each product's id is set to its array position, so the index passed to the purchase
            // methods matches ProductId.
            Products[i].ProductId = i;
            Products[i].Init();
        }
    }

    public void PurchaseProductWithCoinsWithProductId(int ind)
    {
        // An index outside the array matches no element, so nothing is bought and no exception is
        // thrown.
        for (int i = 0; i < Products.Length; i++)
        {
            if (ind == i)
            {
                Products[i].TryPurchaseWithCoins();
            }
        }
    }

    public void PurchaseProductWithDiamondsWithProductId(int ind)
    {
        for (int i = 0; i < Products.Length; i++)
        {
            if (ind == i)
            {
                Products[i].TryPurchaseWithDiamonds();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
