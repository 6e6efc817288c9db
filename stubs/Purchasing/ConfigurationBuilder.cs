// Stand-in for Unity IAP (UnityEngine.Purchasing.ConfigurationBuilder, IDs, StandardPurchasingModule, AppleAppStore, GooglePlay): what the game declares before initializing.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing {
    public class ConfigurationBuilder {
        internal readonly List<ProductDefinition> m_Products = new List<ProductDefinition>();

        ConfigurationBuilder() {
        }

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) {
            return new ConfigurationBuilder();
        }

        // A product id added twice keeps its first definition.
        public ConfigurationBuilder AddProduct(string id, ProductType type) {
            foreach (ProductDefinition d in m_Products) {
                if (d.id == id) return this;
            }
            m_Products.Add(new ProductDefinition(id, type));
            return this;
        }

        // The ids the product has in each named store; the stand-in store lists it under its own id.
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs) {
            return AddProduct(id, type);
        }
    }

    // A product's id in each store: pairs of (store name, id).
    public class IDs : IEnumerable<KeyValuePair<string, string>> {
        readonly Dictionary<string, string> m_Ids = new Dictionary<string, string>();

        public void Add(string id, params string[] stores) {
            foreach (string store in stores) m_Ids[store] = id;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() {
            return m_Ids.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }

    public class StandardPurchasingModule : IPurchasingModule {
        static StandardPurchasingModule s_Instance;

        StandardPurchasingModule() {
        }

        public static StandardPurchasingModule Instance() {
            if (s_Instance == null) s_Instance = new StandardPurchasingModule();
            return s_Instance;
        }
    }

    public class AppleAppStore {
        public const string Name = "AppleAppStore";
    }

    public class GooglePlay {
        public const string Name = "GooglePlay";
    }
}
