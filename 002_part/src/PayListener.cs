/*
 * Abstract behaviour; subclasses receive a payment result code with product and order identifiers.
 */
using UnityEngine;

public abstract class PayListener : MonoBehaviour
{
   public abstract void PayResult(int code, string productId, string orderId);
    
}
