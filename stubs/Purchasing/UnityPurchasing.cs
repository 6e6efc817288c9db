// Stand-in for Unity IAP (UnityEngine.Purchasing.UnityPurchasing): a store that lists the declared products and takes no payment, so every purchase fails.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine.Purchasing {
    /// <summary>
    /// Initialize answers on a later frame: OnInitialized with every product the builder declared
    /// (OnInitializeFailed(NoProductsAvailable) when there is none), each with the metadata
    /// "$0.01" / "Fake title for {id}" / "Fake description" / "USD" / 0.01. InitiatePurchase fails on a later frame with
    /// PurchasingUnavailable; ConfirmPendingPurchase does nothing. Nothing but a test's own call to
    /// CompletePurchaseForTest makes a purchase go through.
    /// </summary>
    public static class UnityPurchasing {
        static Store s_Store;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) {
            List<Product> products = new List<Product>();
            foreach (ProductDefinition d in builder.m_Products) {
                ProductMetadata metadata = new ProductMetadata("$0.01", "Fake title for " + d.id, "Fake description", "USD", 0.01m);
                products.Add(new Product(d, metadata));
            }
            Store store = new Store(listener, new ProductCollection(products.ToArray()));
            s_Store = store;
            StoreRunner.Later(delegate {
                if (store.products.all.Length == 0) listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                else listener.OnInitialized(store, store);
            });
        }

        /// <summary>
        /// FOR TESTS ONLY. Completes the pending purchase of productId (one started with InitiatePurchase
        /// whose failure has not been delivered yet) as if it had been paid: the product gets a new
        /// transaction id and the receipt {"Store":"fake","TransactionID":...,"Payload":payload}, and
        /// the listener's ProcessPurchase is called with it. Returns false when no such purchase is
        /// pending.
        /// </summary>
        public static bool CompletePurchaseForTest(string productId, string payload) {
            return s_Store != null && s_Store.Complete(productId, payload);
        }

        sealed class Store : IStoreController, IExtensionProvider {
            readonly IStoreListener m_Listener;
            readonly ProductCollection m_Products;
            readonly List<Product> m_Pending = new List<Product>();

            internal Store(IStoreListener listener, ProductCollection products) {
                m_Listener = listener;
                m_Products = products;
            }

            public ProductCollection products { get { return m_Products; } }

            public void InitiatePurchase(Product product) {
                m_Pending.Add(product);
                StoreRunner.Later(delegate {
                    if (!m_Pending.Remove(product)) return;
                    m_Listener.OnPurchaseFailed(product, PurchaseFailureReason.PurchasingUnavailable);
                });
            }

            public void InitiatePurchase(string productId) {
                InitiatePurchase(m_Products.WithID(productId));
            }

            public void ConfirmPendingPurchase(Product product) {
            }

            internal bool Complete(string productId, string payload) {
                Product product = null;
                foreach (Product p in m_Pending) {
                    if (p != null && p.definition.id == productId) {
                        product = p;
                        break;
                    }
                }
                if (product == null) return false;
                m_Pending.Remove(product);
                product.transactionID = Guid.NewGuid().ToString("N");
                Dictionary<string, string> receipt = new Dictionary<string, string>();
                receipt["Store"] = "fake";
                receipt["TransactionID"] = product.transactionID;
                receipt["Payload"] = payload;
                product.receipt = JsonSerializer.Serialize(receipt);
                m_Listener.ProcessPurchase(new PurchaseEventArgs(product));
                return true;
            }
        }
    }

    // Runs the store's answers on a frame after the one they were asked on.
    sealed class StoreRunner : MonoBehaviour {
        static StoreRunner s_Runner;
        readonly List<KeyValuePair<int, Action>> m_Queue = new List<KeyValuePair<int, Action>>();

        internal static void Later(Action action) {
            if (s_Runner == null) {
                GameObject go = new GameObject("UnityPurchasing");
                DontDestroyOnLoad(go);
                s_Runner = go.AddComponent<StoreRunner>();
            }
            s_Runner.m_Queue.Add(new KeyValuePair<int, Action>(Time.frameCount, action));
        }

        void Update() {
            while (m_Queue.Count > 0 && m_Queue[0].Key < Time.frameCount) {
                Action action = m_Queue[0].Value;
                m_Queue.RemoveAt(0);
                action();
            }
        }
    }
}
