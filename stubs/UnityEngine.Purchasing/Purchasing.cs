// Stand-in for Unity's in-app purchasing (a billing service, not rebuilt): the store initializes at
// once and answers every purchase unpaid (failed). Only a test's own call of the listener's
// ProcessPurchase plays a paid answer.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable }

    public enum PurchaseProcessingResult { Complete, Pending }

    public enum PurchaseFailureReason { PaymentDeclined, ProductUnavailable }

    /// <summary>Why the store could not start; this stand-in always starts, so none is ever given.</summary>
    public enum InitializationFailureReason { }

    public class ProductDefinition
    {
        public ProductDefinition(string id, ProductType type) { this.id = id; this.type = type; }
        public string id { get; }
        public ProductType type { get; }
    }

    public class Product
    {
        public Product(ProductDefinition definition) { this.definition = definition; }
        public ProductDefinition definition { get; }
    }

    public class PurchaseEventArgs
    {
        public PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
        public Product purchasedProduct { get; }
    }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    /// <summary>The store's platform extensions; the game uses none.</summary>
    public interface IExtensionProvider { }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Store store = new Store(listener, builder.products);
            // Unity IAP calls OnInitialized later, after fetching product data from the store.
            // This stub calls it at once inside Initialize, so Purchaser.Start already holds the
            // controller when it returns.
            listener.OnInitialized(store, store);
        }

        class Store : IStoreController, IExtensionProvider
        {
            readonly IStoreListener listener;
            readonly List<ProductDefinition> products;

            public Store(IStoreListener listener, List<ProductDefinition> products) { this.listener = listener; this.products = products; }

            public void InitiatePurchase(string productId)
            {
                // Unity IAP would open the platform's payment flow. Here the answer comes at once:
                // PaymentDeclined for an added id and ProductUnavailable for any other.
                ProductDefinition d = products.Find(p => p.id == productId);
                Debug.Log("Store: purchase of " + productId + " not paid");
                listener.OnPurchaseFailed(new Product(d ?? new ProductDefinition(productId, ProductType.Consumable)),
                    d == null ? PurchaseFailureReason.ProductUnavailable : PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
