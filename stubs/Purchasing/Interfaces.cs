// Stand-in for Unity IAP (UnityEngine.Purchasing): the listener the game implements and the controller the store hands it.
namespace UnityEngine.Purchasing {
    public interface IStoreListener {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
        void InitiatePurchase(string productId);
        void ConfirmPendingPurchase(Product product);
    }

    // Store-specific extensions; the stand-in store has none.
    public interface IExtensionProvider {
    }

    public interface IPurchasingModule {
    }
}
