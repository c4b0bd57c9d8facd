// Stand-in for Unity IAP's IAPButton (UnityEngine.Purchasing): the button component the store
// reports a purchase's outcome to. No store metadata is fetched, so it shows no price.
namespace UnityEngine.Purchasing
{
    public class IAPButton : MonoBehaviour
    {
        public string productId;

        public void UpdateText() { }

        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
        {
            Debug.Log("IAPButton " + productId + ": purchase of " + e.purchasedProduct.definition.id + " complete");
            return PurchaseProcessingResult.Complete;
        }

        public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
        {
            Debug.Log("IAPButton " + productId + ": purchase failed (" + reason + ")");
        }
    }
}
