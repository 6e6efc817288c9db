// Stand-in for Unity IAP (UnityEngine.Purchasing): the product kinds and the reasons and results the store reports.
namespace UnityEngine.Purchasing {
    public enum ProductType { Consumable }

    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, UserCancelled, DuplicateTransaction }

    public enum PurchaseProcessingResult { Complete, Pending }
}
