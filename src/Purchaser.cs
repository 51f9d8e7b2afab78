/*
 * Start registers the product id as non-consumable and starts Unity IAP with this object as the
 * listener. OnInitialized keeps the controller; until it does, Buy10xp only logs. The store then
 * answers each purchase through ProcessPurchase or OnPurchaseFailed, and only ProcessPurchase, for
 * the matching id, writes the saved flag.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The ad-removal purchase: asks the store for the product and, once it is paid, saves "noAds" as 1,
/// which Reklam reads.
/// </summary>
public class Purchaser : MonoBehaviour, IStoreListener {
    /// <summary>
    /// This one product id is added in Start, bought in Buy10xp and matched in ProcessPurchase, so
    /// all three use the same value.
    /// </summary>
    public static string ReklamKaldir = "noads";
    IStoreController controller;

    void Start () {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(ReklamKaldir, ProductType.NonConsumable);
        UnityPurchasing.Initialize(this, builder);
    }

    public void Buy10xp()
    {
        if (controller == null)
        {
            Debug.Log("Purchaser: the store is not ready");
            return;
        }
        controller.InitiatePurchase(ReklamKaldir);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        this.controller = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("Purchaser: the store failed to start: " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        if (e.purchasedProduct.definition.id == ReklamKaldir)
        {
            PlayerPrefs.SetInt("noAds", 1);
        }
        // Complete is returned for any id, so the store finishes the transaction even when no flag
        // was saved.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        Debug.Log("Purchaser: " + product.definition.id + " failed: " + reason);
    }
}
