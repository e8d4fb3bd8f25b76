/*
 * Billing stand-in for Unity IAP (UnityEngine.Purchasing; not the real service). Initialize hands
 * the listener a controller that holds the builder's products at once. No purchase ever passes
 * here: InitiatePurchase always answers unpaid, with OnPurchaseFailed(product, PaymentDeclined).
 * A test that checks what a product grants builds a PurchaseEventArgs itself and calls the
 * listener's ProcessPurchase.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension { }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public class ProductDefinition
    {
        public string id { get; private set; }
        public string storeSpecificId { get; private set; }
        public ProductType type { get; private set; }

        public ProductDefinition(string id, string storeSpecificId, ProductType type)
        {
            this.id = id;
            this.storeSpecificId = storeSpecificId;
            this.type = type;
        }
    }

    /// <summary>The stand-in has no price list: every price is 0.</summary>
    public class ProductMetadata
    {
        public decimal localizedPrice { get; private set; }
        public string isoCurrencyCode { get; private set; }

        public ProductMetadata(decimal localizedPrice, string isoCurrencyCode)
        {
            this.localizedPrice = localizedPrice;
            this.isoCurrencyCode = isoCurrencyCode;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; private set; }
        public ProductMetadata metadata { get; private set; }
        /// <summary>
        /// Always true in this stub, whatever the product, while Unity IAP sets it from what the
        /// store reports.
        /// </summary>
        public bool availableToPurchase { get { return true; } }
        /// <summary>No store has paid for anything, so there is no receipt.</summary>
        public string receipt { get { return null; } }
        /// <summary>
        /// Null here even for a product handed to ProcessPurchase; in Unity IAP a purchased product
        /// carries the store's transaction id.
        /// </summary>
        public string transactionID { get { return null; } }

        public Product(ProductDefinition definition, ProductMetadata metadata)
        {
            this.definition = definition;
            this.metadata = metadata;
        }
    }

    public class ProductCollection
    {
        readonly List<Product> all = new List<Product>();

        internal ProductCollection(IEnumerable<Product> products) { all.AddRange(products); }

        public Product WithID(string id) { return all.Find(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        public PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
    }

    /// <summary>Store-specific ids by store name; this stand-in is no named store, so products
    /// keep their own ids and these are not kept.</summary>
    public class IDs : IEnumerable
    {
        public void Add(string id, params string[] stores) { }

        public IEnumerator GetEnumerator() { yield break; }
    }

    public static class AppleAppStore { public const string Name = "AppleAppStore"; }
    public static class GooglePlay { public const string Name = "GooglePlay"; }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<Product> products = new List<Product>();

        /// <summary>
        /// The module argument is ignored, and each call returns a new, empty builder.
        /// </summary>
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(); }

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            // storeIDs is not read, so the store-specific id always equals id, where Unity IAP
            // takes it from the ids given for the store in use.
            products.Add(new Product(new ProductDefinition(id, id, type), new ProductMetadata(0m, "USD")));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var controller = new Controller(listener, new ProductCollection(builder.products));
            listener.OnInitialized(controller, controller);
        }

        class Controller : IStoreController, IExtensionProvider
        {
            readonly IStoreListener listener;

            public Controller(IStoreListener listener, ProductCollection products)
            {
                this.listener = listener;
                this.products = products;
            }

            public ProductCollection products { get; private set; }

            /// <summary>Always unpaid.</summary>
            public void InitiatePurchase(Product product)
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }

            /// <summary>No store extension is served here.</summary>
            public T GetExtension<T>() where T : IStoreExtension { return default(T); }
        }
    }
}
