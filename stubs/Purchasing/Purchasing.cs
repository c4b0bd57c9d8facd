// Stand-in for Unity IAP (UnityEngine.Purchasing): a billing service that answers unpaid.
// UnityPurchasing.Initialize hands the listener a store controller listing the products the
// ConfigurationBuilder was given; every InitiatePurchase then fails with PaymentDeclined.
// Only the Tests assembly can switch it to paid (PaidForTests), so purchases then succeed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum FakeStoreUIMode { Default, StandardUser }

    public enum PurchaseProcessingResult { Complete }

    public enum InitializationFailureReason { NoProductsAvailable }

    public enum PurchaseFailureReason { PaymentDeclined, ProductUnavailable }

    public class StandardPurchasingModule
    {
        static StandardPurchasingModule _instance;
        public FakeStoreUIMode useFakeStoreUIMode { get; set; }
        public static StandardPurchasingModule Instance() => _instance ?? (_instance = new StandardPurchasingModule());
    }

    /// <summary>A product's identifiers in particular stores: there are no stores here.</summary>
    public class IDs
    {
        public void Add(string id, string store) { }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> Products = new List<ProductDefinition>();
        ConfigurationBuilder() { }

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type) => AddProduct(id, type, null);
        /// <summary>
        /// The type and store ids are dropped, since ProductDefinition here keeps only the id;
        /// Unity IAP's ProductDefinition also carries the type.
        /// </summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            if (!Products.Any(p => p.id == id)) Products.Add(new ProductDefinition(id));
            return this;
        }
    }

    public class ProductDefinition
    {
        public string id { get; }
        internal ProductDefinition(string id) { this.id = id; }
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        /// <summary>True once the product has been bought (only possible when paid for tests).</summary>
        public bool hasReceipt { get; internal set; }
        internal Product(ProductDefinition definition) { this.definition = definition; }
    }

    public class ProductCollection
    {
        readonly List<Product> _products;
        internal ProductCollection(IEnumerable<Product> products) { _products = products.ToList(); }
        public Product WithID(string id) => _products.FirstOrDefault(p => p.definition.id == id);
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }
        internal PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
    }

    public interface IExtensionProvider { }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(string productId);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public static class UnityPurchasing
    {
        /// <summary>Read by the store: when true a purchase is paid. Only the tests set it.</summary>
        public static bool PaidForTests { get; internal set; }

        /// <summary>
        /// The listener is answered before Initialize returns, and an empty builder fails at once;
        /// Unity IAP answers later, after the store has replied.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.Products.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            var controller = new StoreController(listener, builder.Products.Select(d => new Product(d)));
            listener.OnInitialized(controller, controller);
        }

        class StoreController : IStoreController, IExtensionProvider
        {
            readonly IStoreListener _listener;
            public ProductCollection products { get; }

            public StoreController(IStoreListener listener, IEnumerable<Product> products)
            {
                _listener = listener;
                this.products = new ProductCollection(products);
            }

            public void InitiatePurchase(string productId)
            {
                Product product = products.WithID(productId);
                if (product == null)
                {
                    Console.WriteLine("[purchase failed] " + productId + " (" + PurchaseFailureReason.ProductUnavailable + ")");
                    _listener.OnPurchaseFailed(null, PurchaseFailureReason.ProductUnavailable);
                }
                else if (PaidForTests)
                {
                    product.hasReceipt = true;
                    _listener.ProcessPurchase(new PurchaseEventArgs(product));
                }
                else
                {
                    Console.WriteLine("[purchase failed] " + productId + " (" + PurchaseFailureReason.PaymentDeclined + ")");
                    _listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
            }
        }
    }
}
