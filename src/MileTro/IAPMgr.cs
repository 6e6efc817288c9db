/*
 * Drives in-app purchases through Unity Purchasing and checks each receipt with the game session
 * before the store transaction is confirmed. Init registers every shop product from ConfigMgr as a
 * consumable and listens for message 1805. PurchaseProduct starts a purchase. ProcessPurchase then
 * either sends the receipt through ValidateReceipt or, with no GameSession, parks it in
 * m_PendingList until EnterWorld resends it. OnTransactionReceiptVerified handles the 1805 reply
 * by confirming the purchase, applying its bonus, showing a dialog and raising onChargeFinish.
 * m_PurchaseInProgress is shared by these steps so that PurchaseProduct refuses a second purchase.
 */
using UnityEngine;
using System.Collections.Generic;
using Swift.Lib;
using Swift.Server;
using Ixvera.Common;
using Ixvera.Gs;
using UnityEngine.Purchasing;

namespace MileTro {
    public class IAPMgr : MonoBehaviour, IStoreListener {

        static IAPMgr m_Instance;
        IStoreController m_Controller;
        /// <summary>
        /// Set when a purchase or a receipt check starts. Cleared on purchase failure, on
        /// ProcessPurchase, on a failed check and on a verified product.
        /// </summary>
        bool m_PurchaseInProgress;
        bool initialized = false;
        /// <summary>
        /// Purchases received before a GameSession existed. Entries stay here while being resent
        /// and are removed only when their verification reply arrives.
        /// </summary>
        List<Product> m_PendingList;
        /// <summary>
        /// Invoked with the raw 1805 response after every successful verification, whether or not
        /// the product was found.
        /// </summary>
        public static System.Action<Dbase> onChargeFinish = null;
        public static IAPMgr Instance {
            get {
                if (null == m_Instance) {
                    // Reuses a component already in the scene. Only a newly created one has Init
                    // called here.
                    m_Instance = FindObjectOfType(typeof(IAPMgr)) as IAPMgr;
                    if (null == m_Instance) {
                        m_Instance = new GameObject(typeof(IAPMgr).ToString(), typeof(IAPMgr)).GetComponent<IAPMgr>();
                        m_Instance.Init();
                    }
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// The initialized flag makes repeat calls return at once, so the callback and product
        /// registration happen a single time.
        /// </summary>
        public void Init() {
            if (initialized) {
                return;
            }
            initialized = true;
            m_PendingList = new List<Product>();
            IPurchasingModule module = null;
            module = StandardPurchasingModule.Instance();
            var builder = ConfigurationBuilder.Instance(module);
            MessageDispatcher.RegisterCallback(1805, OnTransactionReceiptVerified);

            var shopDict = ConfigMgr.Instance.GetShopProducts();
            foreach (var kvp in shopDict) {
                var pid = kvp.Key;
                // Each shop key becomes one product ID mapped to store-specific IDs, e.g. key
                // "gem1" maps to "iOS.gem1" on the Apple store and "gp.gem1" on Google Play.
                builder.AddProduct(kvp.Key, ProductType.Consumable, new IDs(){
                    {
                        "iOS." + pid, AppleAppStore.Name
                    },
                    {
                        "gp." + pid, GooglePlay.Name
                    }
                    });
            }

            // Completion arrives through OnInitialized or OnInitializeFailed. Until OnInitialized
            // runs, m_Controller is null, so PurchaseProduct returns false and QueryProduct
            // returns null.
            UnityPurchasing.Initialize(this, builder);
        }

        public void EnterWorld() {
            ProcessPendingList();
        }

        void Awake() {
            // Keeps the first instance as the singleton. The object survives scene loads so store
            // callbacks still have a listener.
            if (null == m_Instance) {
                m_Instance = this;
            }
            DontDestroyOnLoad(gameObject);
        }

        void OnApplicationQuit() {
            m_Instance = null;

        }

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {
            m_Controller = controller;
        }


        void DumpAllProducts(IStoreController controller) {
            Debug.Log("Available items:");
            // Logs only products open for purchase, joining their metadata, transaction ID and
            // receipt with " - ".
            foreach (var item in controller.products.all) {
                if (item.availableToPurchase) {
                    Debug.Log(string.Join(" - ",
                        new[]
                                    {
                        item.metadata.localizedTitle,
                        item.metadata.localizedDescription,
                        item.metadata.isoCurrencyCode,
                        item.metadata.localizedPrice.ToString(),
                        item.metadata.localizedPriceString,
                        item.transactionID,
                        item.receipt
                    }));
                }
            }
        }

        /// <summary>
        /// Only logs the reason; m_Controller stays null, so later purchase calls are refused.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason error) {
            Debug.Log("Billing failed to initialize!");
            switch (error) {
            case InitializationFailureReason.AppNotKnown:
                Debug.LogError("Is your App correctly uploaded on the relevant publisher console?");
                break;
            case InitializationFailureReason.PurchasingUnavailable:
                Debug.Log("Billing disabled!");
                break;
            case InitializationFailureReason.NoProductsAvailable:
                Debug.Log("No products available for purchase!");
                break;
            }
        }

        public void OnPurchaseFailed(Product item, PurchaseFailureReason r) {
            DlgUtil.ShowWaitDlg(false, string.Empty);
            switch (r) {
            case PurchaseFailureReason.PurchasingUnavailable:
                MessageBox.Prompt(LanguageMgr.Instance.GetValue("PurchasingUnavailable"));
                break;
            case PurchaseFailureReason.DuplicateTransaction:
                MessageBox.Prompt(LanguageMgr.Instance.GetValue("DuplicateTransaction"));
                break;
            case PurchaseFailureReason.ExistingPurchasePending:
                MessageBox.Prompt(LanguageMgr.Instance.GetValue("ExistingPurchasePending"));
                break;
            // A user cancel closes the wait dialog without a prompt.
            case PurchaseFailureReason.UserCancelled:
                break;
            default:
                MessageBox.Prompt(LanguageMgr.Instance.FormatValue("PurchaseError", r.ToString()));
                break;
            }
            m_PurchaseInProgress = false;
        }

        /// <summary>
        /// Purchases with a receipt return Pending, so the store keeps the transaction open until
        /// ConfirmPendingPurchase runs after verification.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e) {
            Debug.Log("Purchase OK: " + e.purchasedProduct.definition.id);
            Debug.Log("Receipt: " + e.purchasedProduct.receipt);
            DlgUtil.ShowWaitDlg(false, string.Empty);
            m_PurchaseInProgress = false;
            
            Product product = e.purchasedProduct;

            if (product.hasReceipt) {
                // Without a GameSession the receipt cannot be sent yet; it waits in m_PendingList
                // for EnterWorld.
                if (null == GameSession.Instance) {
                    Debug.Log("Add to pending list.." + product.definition.id);
                    m_PendingList.Add(product);
                    return PurchaseProcessingResult.Pending;
                }
                else {
                    ValidateReceipt(product);
                    return PurchaseProcessingResult.Pending;
                }
            }
            else {
                Debug.LogError("Purchase OK, but not receipt.. transactionId:" + product.transactionID + ", productId:" + product.definition.id);
                // A purchase with no receipt is completed at once and never sent for verification
                // or rewarded.
                return PurchaseProcessingResult.Complete;
            }
        }

        public Product QueryProduct(string productId) {
            if (null != m_Controller) {
                return m_Controller.products.WithID(productId);
            }
            return null;
        }

        /// <summary>
        /// Returns false, with a warning tip in most cases, when a purchase is already running, the
        /// store is not initialized, or the product is unknown or unavailable.
        /// </summary>
        public bool PurchaseProduct(string productID) {
            if (m_PurchaseInProgress) {
                Debug.Log("Please wait, purchase in progress");
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("PurchaseInProgress"));
                return false;
            }
            if (null == m_Controller) {
                Debug.Log("Purchasing is not initialized");
                return false;
            }
            var product = m_Controller.products.WithID(productID);
            if (null == product) {
                Debug.Log("No product has id " + productID);
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("NoShopItem"));
                return false;
            }
            if (!product.availableToPurchase) {
                Debug.Log("Product not available " + productID);
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("ProductUnavailable"));
                return false;
            }
            // The flag is set before InitiatePurchase so a second tap while the store dialog is
            // open is refused.
            m_PurchaseInProgress = true;

            m_Controller.InitiatePurchase(product);
            DlgUtil.ShowWaitDlg(true, "PurchaseInProgress");
            return true;
        }

        /// <summary>
        /// Reply to the 4024 receipt message. A failure shows the response description and stops
        /// before any confirmation or bonus.
        /// </summary>
        private void OnTransactionReceiptVerified(ushort msgId, Dbase resp) {
            DlgUtil.ShowWaitDlg(false, string.Empty);

            if (!RpcResponseUtil.IsSuccessAll(resp)) {
                MessageBox.Prompt(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(resp)));
                return;
            }
            var productId = resp.QueryString("productId");
            // A product ID the controller does not know skips the confirmation, but the bonus is
            // still applied.
            var productObj = m_Controller.products.WithID(productId);
            bool addToPendingList = false;
            if (null != productObj) {
                m_Controller.ConfirmPendingPurchase(productObj);
                m_PurchaseInProgress = false;
                // A purchase resent from m_PendingList is removed here, and its reward dialog is
                // suppressed below.
                if (m_PendingList.Contains(productObj)) {
                    addToPendingList = true;
                    m_PendingList.Remove(productObj);
                }
            }

            var bonusArr = resp.QueryDbaseArray("bonus");
            // The bonus is applied before any dialog, regardless of whether the product was found
            // or came from the pending list.
            BonusMgr.Instance.DoBonus(PlayerMgr.Instance.Player, bonusArr, "charge");
            var info = ConfigMgr.Instance.GetProductInfo(productId);
            if (null != bonusArr && !addToPendingList) {
                // Type 1 shows a Gem reward dialog, 10 a MonthCardReward dialog, and 7 and all
                // other types the box dialog.
                switch (info.type) {
                case 1:
                    ShowRewardDlg(bonusArr, "Gem");
                    break;
                case 7:
                    ShowBox(bonusArr, info);
                    break;
                case 10:
                    ShowRewardDlg(bonusArr, "MonthCardReward");
                    break;
                default:
                    ShowBox(bonusArr, info);
                    break;
                }
            }

            if (null != onChargeFinish) {
                onChargeFinish(resp);
            }
        }

        void ShowBox(Dbase[] bonusArr, ShopInfo info) {
            // -1 selects the box dialog overload without a type. Only a type 7 product whose para
            // names a known box supplies a box type.
            int type = -1; // invalid
            if (null != info && info.type == 7) {
                var id = info.para;
                var boxInfo = ConfigMgr.Instance.GetBox(id);
                if (null != boxInfo) {
                    type = boxInfo.type;
                }
            }

            if (type == -1) {
                DlgUtil.OpenBoxDlg(bonusArr);
            }
            else {
                DlgUtil.OpenBoxDlg(bonusArr, type);
            }
        }

        void ShowRewardDlg(Dbase[] bonusArr, string title) {
            var dlgOb = DlgMgr.Instance.OpenDlg("RewardDlg", DlgGroup.Top);
            var rwCtrl = dlgOb.GetComponent<RewardDlg>();
            if (null != rwCtrl) {
                rwCtrl.SetData(LanguageMgr.Instance.GetValue(title), bonusArr);
            }
        }

        /// <summary>
        /// Builds the payload from the receipt JSON's Store and Payload fields plus the channel,
        /// currency code and localized price, then sends it as message 4024. Success is handled by
        /// the 1805 callback, not by this reply.
        /// </summary>
        void ValidateReceipt(Product product, bool showWait = true) {
            if (product.hasReceipt) {
                var wp = Dbase.RestoreJson(product.receipt);
                var payload = new Dbase();
                payload.Add("channel", ChannelUtil.GetChannelName());
                payload.Add("store", wp.QueryString("Store"));
                payload.Add("payload", wp.QueryString("Payload"));
                payload.Add("currencyCode", product.metadata.isoCurrencyCode);
                payload.Add("price", product.metadata.localizedPrice);

                // Held true until the verification reply arrives, so PurchaseProduct refuses new
                // purchases meanwhile.
                m_PurchaseInProgress = true;
                if (showWait) {
                    DlgUtil.ShowWaitDlg(true, "PurchaseInProgress", 5);
                }
                GameSession.Instance.SendAsyn(4024, payload, (response) => {
                    // Only failures are handled here: the flag is cleared, the description is
                    // shown and the wait dialog is closed.
                    if (!RpcResponseUtil.IsSuccessAll(response)) {
                        // verify failed or network error
                        m_PurchaseInProgress = false;
                        MessageBox.Prompt(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(response)));
                        DlgUtil.ShowWaitDlg(false, string.Empty);
                    }
                });
            }
        }

        /// <summary>
        /// Resends every parked receipt without a wait dialog. Entries are not removed here, so
        /// calling this again before replies arrive sends them again.
        /// </summary>
        void ProcessPendingList() {
            for (int i = 0; i < m_PendingList.Count; i++) {
                ValidateReceipt(m_PendingList[i], false);
            }
        }

    }
}
