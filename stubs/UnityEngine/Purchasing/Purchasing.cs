// Stands in for Unity IAP (UnityEngine.Purchasing): a store that answers unpaid unless a test's call marks a purchase paid.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable = 0, NonConsumable = 1, Subscription = 2 }
    public enum PurchaseProcessingResult { Complete = 0, Pending = 1 }
    public enum InitializationFailureReason { PurchasingUnavailable = 0, NoProductsAvailable = 1, AppNotKnown = 2 }
    public enum PurchaseFailureReason
    {
        PurchasingUnavailable = 0, ExistingPurchasePending = 1, ProductUnavailable = 2, SignatureInvalid = 3,
        UserCancelled = 4, PaymentDeclined = 5, DuplicateTransaction = 6, Unknown = 7,
    }

    public class ProductDefinition
    {
        public ProductDefinition(string id, ProductType type) : this(id, id, type) { }
        public ProductDefinition(string id, string storeSpecificId, ProductType type)
        {
            this.id = id;
            this.storeSpecificId = storeSpecificId;
            this.type = type;
        }
        public string id { get; private set; }
        public string storeSpecificId { get; private set; }
        public ProductType type { get; private set; }
    }

    public class Product
    {
        internal Product(ProductDefinition definition) { this.definition = definition; }
        public ProductDefinition definition { get; private set; }
        /// <summary>
        /// This is fixed at true in this stub. In Unity IAP the value comes from the store's
        /// product data, so a product the store does not offer reads false.
        /// </summary>
        public bool availableToPurchase { get { return true; } }
        public string transactionID { get; internal set; }
        public string receipt { get; internal set; }
    }

    public class ProductCollection
    {
        internal readonly List<Product> m_list = new List<Product>();
        public Product[] all { get { return m_list.ToArray(); } }
        public Product WithID(string id) { return m_list.Find(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
        public Product purchasedProduct { get; private set; }
    }

    public interface IPurchasingModule { }
    public interface IStoreExtension { }
    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
        void ConfirmPendingPurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> m_products = new List<ProductDefinition>();
        /// <summary>
        /// The module argument is ignored here, and every call returns a fresh, empty builder. In
        /// Unity IAP the module decides which store the configuration targets.
        /// </summary>
        public static ConfigurationBuilder Instance(IPurchasingModule module) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProducts(IEnumerable<ProductDefinition> products)
        {
            m_products.AddRange(products);
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            StoreStandIn store = new StoreStandIn(listener, builder.m_products);
            StoreStandIn.Later(() =>
            {
                if (store.products.m_list.Count == 0) listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                else listener.OnInitialized(store, store);
            });
        }
    }

    // Stand-in only: the store's side. Nothing is paid unless a test calls SetNextPurchasePaid for the product.
    public sealed class StoreStandIn : IStoreController, IExtensionProvider
    {
        static readonly HashSet<string> ms_paid = new HashSet<string>();
        static readonly List<Action> ms_later = new List<Action>();
        static int ms_nTransaction;
        readonly IStoreListener m_listener;

        static StoreStandIn()
        {
            FrameLoop.onEngineUpdate += () =>
            {
                Action[] due = ms_later.ToArray();
                ms_later.Clear();
                foreach (Action a in due) a();
            };
            FrameLoop.onReset += () => { ms_paid.Clear(); ms_later.Clear(); pending.Clear(); };
        }

        internal StoreStandIn(IStoreListener listener, List<ProductDefinition> definitions)
        {
            m_listener = listener;
            foreach (ProductDefinition d in definitions) products.m_list.Add(new Product(d));
        }

        // Store answers reach the listener on the next frame, as from a real store.
        internal static void Later(Action a) { ms_later.Add(a); }

        // The user pays for the next purchase of this product (a test's own call; nothing else marks a purchase paid).
        public static void SetNextPurchasePaid(string productId) { ms_paid.Add(productId); }

        // Transactions handed over as Pending and not yet confirmed.
        public static readonly List<string> pending = new List<string>();

        public ProductCollection products { get; } = new ProductCollection();

        public void InitiatePurchase(Product product)
        {
            Later(() =>
            {
                if (!ms_paid.Remove(product.definition.id))
                {
                    m_listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    return;
                }
                product.transactionID = "T" + (++ms_nTransaction);
                product.receipt = "{\"Store\":\"StandIn\",\"TransactionID\":\"" + product.transactionID + "\",\"Payload\":\"" + product.definition.storeSpecificId + "\"}";
                if (m_listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Pending)
                    pending.Add(product.transactionID);
            });
        }

        public void ConfirmPendingPurchase(Product product) { pending.Remove(product.transactionID); }

        /// <summary>
        /// Gives null for every extension type, so a cast such as IAppleExtensions comes back null
        /// here. Unity IAP returns the store's extension object where that store supports it.
        /// </summary>
        public T GetExtension<T>() where T : IStoreExtension { return default(T); }
    }
}
