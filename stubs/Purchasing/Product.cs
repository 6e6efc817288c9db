// Stand-in for Unity IAP (UnityEngine.Purchasing.Product, ProductDefinition, ProductMetadata, ProductCollection, PurchaseEventArgs): the products the store lists.
using System.Collections.Generic;

namespace UnityEngine.Purchasing {
    public class ProductDefinition {
        /// <summary>
        /// Only id and type are kept; Unity IAP's ProductDefinition also has a storeSpecificID,
        /// which defaults to id.
        /// </summary>
        public string id { get; private set; }
        public ProductType type { get; private set; }

        public ProductDefinition(string id, ProductType type) {
            this.id = id;
            this.type = type;
        }
    }

    // The store's localized description and price of a product.
    public class ProductMetadata {
        public string localizedPriceString { get; private set; }
        public string localizedTitle { get; private set; }
        public string localizedDescription { get; private set; }
        public string isoCurrencyCode { get; private set; }
        public decimal localizedPrice { get; private set; }

        public ProductMetadata(string priceString, string title, string description, string currencyCode, decimal localizedPrice) {
            localizedPriceString = priceString;
            localizedTitle = title;
            localizedDescription = description;
            isoCurrencyCode = currencyCode;
            this.localizedPrice = localizedPrice;
        }
    }

    public class Product {
        public ProductDefinition definition { get; private set; }
        public ProductMetadata metadata { get; private set; }
        public bool availableToPurchase { get; private set; }
        // Set once a purchase of the product has gone through.
        public string transactionID { get; internal set; }
        public string receipt { get; internal set; }
        public bool hasReceipt { get { return !string.IsNullOrEmpty(receipt); } }

        internal Product(ProductDefinition definition, ProductMetadata metadata) {
            this.definition = definition;
            this.metadata = metadata;
            // Every product is listed as purchasable; Unity IAP sets availableToPurchase from the
            // store's answer, where it can be false.
            availableToPurchase = true;
        }
    }

    public class ProductCollection {
        readonly Product[] m_All;
        readonly Dictionary<string, Product> m_ById = new Dictionary<string, Product>();

        internal ProductCollection(Product[] products) {
            m_All = products;
            foreach (Product p in products) m_ById[p.definition.id] = p;
        }

        public Product[] all { get { return m_All; } }

        // The product of that id, or null.
        public Product WithID(string id) {
            Product p;
            return id != null && m_ById.TryGetValue(id, out p) ? p : null;
        }
    }

    public class PurchaseEventArgs {
        public Product purchasedProduct { get; private set; }

        internal PurchaseEventArgs(Product purchasedProduct) {
            this.purchasedProduct = purchasedProduct;
        }
    }
}
