/*
 * Wraps Unity IAP for purchases driven from Lua. InitializePurchasing registers the product
 * definitions collected in defines, and Unity IAP answers through OnInitialized, after which
 * BuyProductID can start purchases. Each completed purchase reaches ProcessPurchase, which stores
 * a pending record in PlayerPrefs, hands the product ID, transaction ID and receipt to the Lua
 * success handler, and leaves the transaction open with the store. A later ConfirmPendingPurchase
 * or ConfirmAllPendingPurchase finishes the transaction with the store and removes the local
 * record. Failures from BuyProductID and from the store reach the Lua fail handler as a product ID
 * plus an integer reason.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using LuaInterface;

namespace cs
{
    public class Purchaser : Singleton<Purchaser>,IStoreListener
    {
        //用于保存本地已付费情况
        public const string kPendingPurchaseCount = "pendingPurchaseCount";
        /// <summary>
        /// Key templates where {0} is a 1-based slot index; slots 1 to count hold the records, and
        /// count is stored under kPendingPurchaseCount, so slot 2's product ID sits under this
        /// template formatted with 2.
        /// </summary>
        public const string kPendingPurchaseData_productID = "pendingPurchase{0}_productID";
        public const string kPendingPurchaseData_transactionID = "pendingPurchase{0}_transactionID";
        public const string kPendingPurchaseData_receipt = "pendingPurchase{0}_receipt";

        /// <summary>
        /// Products must be added to this list before InitializePurchasing; the getter hands out
        /// the list itself, so callers fill it in place.
        /// </summary>
        private List<ProductDefinition> m_defines = new List<ProductDefinition>();
        public List<ProductDefinition> defines
        {
            get
            {
                return m_defines;
            }
        }
        // Unity IAP objects 
        private IStoreController m_StoreController;
        /// <summary>
        /// Both store references stay null until OnInitialized sets them, and _IsInitialized treats
        /// the purchaser as ready only when both are set.
        /// </summary>
        private IExtensionProvider m_StoreExtensionProvider;

        private LuaFunction m_onPurchaseSuccess;
        /// <summary>
        /// Lua handler that ProcessPurchase calls with product ID, transaction ID and receipt;
        /// assigning a new function disposes the one held before.
        /// </summary>
        public LuaFunction onPruchaseSuccess
        {
            get
            {
                return m_onPurchaseSuccess;
            }
            set
            {
                if (m_onPurchaseSuccess != null)
                {
                    m_onPurchaseSuccess.Dispose();
                }
                m_onPurchaseSuccess = value;
            }
        }

        private LuaFunction m_onPurchaseFail;
        /// <summary>
        /// Lua handler called with a product ID and an integer reason, from BuyProductID and
        /// OnPurchaseFailed; the setter disposes the previous function as onPruchaseSuccess does.
        /// </summary>
        public LuaFunction onPruchaseFail
        {
            get
            {
                return m_onPurchaseFail;
            }
            set
            {
                if (m_onPurchaseFail != null)
                {
                    m_onPurchaseFail.Dispose();
                }
                m_onPurchaseFail = value;
            }
        }

        /// <summary>
        /// Once the store references are set this returns at once; otherwise it builds a
        /// configuration from the standard module with every definition in defines and starts
        /// asynchronous initialization, whose result arrives in OnInitialized or
        /// OnInitializeFailed.
        /// </summary>
        public void InitializePurchasing()
        {
            if (_IsInitialized())
            {
                return;
            }

            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            // 添加产品 
            builder.AddProducts(m_defines);

            UnityPurchasing.Initialize(this, builder);
        }

        /// <summary>
        /// Starts a store purchase only for a known product that is available to buy; the outcome
        /// then arrives asynchronously through ProcessPurchase or OnPurchaseFailed. An unknown or
        /// unavailable product, or a call before initialization, is reported to the Lua fail
        /// handler right away instead.
        /// </summary>
        public void BuyProductID(string productId)
        {
            if (_IsInitialized())
            {
                // ... 寻找存储控制器
                Product product = m_StoreController.products.WithID(productId);

                // 如果已经找到商品
                if (product != null && product.availableToPurchase)
                {
                    Logger.LogEx("purchaser", "Purchasing product asychronously: '{0}'", product.definition.id);
                    m_StoreController.InitiatePurchase(product);
                }
                else
                {
                    Logger.Error("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");

                    if (onPruchaseFail != null)
                    {
                        // ToLua call sequence: BeginPCall, push the arguments in the order the Lua
                        // handler reads them, PCall, then EndPCall.
                        onPruchaseFail.BeginPCall();
                        onPruchaseFail.Push(productId);
                        onPruchaseFail.Push((int)PurchaseFailureReason.ProductUnavailable);
                        onPruchaseFail.PCall();
                        onPruchaseFail.EndPCall();
                    }
                }
            }
            else
            {
                Logger.Error("BuyProductID FAIL. Not initialized.");

                if (onPruchaseFail != null)
                {
                    onPruchaseFail.BeginPCall();
                    onPruchaseFail.Push(productId);
                    // Before initialization the reason pushed is the literal 8 rather than a
                    // PurchaseFailureReason member converted to int.
                    onPruchaseFail.Push(8);
                    onPruchaseFail.PCall();
                    onPruchaseFail.EndPCall();
                }
            }
        }

        //确认付费完成
        public void ConfirmPendingPurchase(string a_productID, string a_strTransactionID)
        {
            // Confirms only when the store's current transactionID for the product equals the
            // given one, so an ID from an older purchase of the same product is refused and the
            // record is kept.
            if (!_IsInitialized())
            {
                Logger.Error("BuyProductID FAIL. Not initialized.");
                return;
            }

            Product product = m_StoreController.products.WithID(a_productID);
            if (product != null)
            {
                if (product.transactionID == a_strTransactionID)
                {
                    // The local record is removed before the store is told; when the IDs differ
                    // neither step happens and the record stays for ConfirmAllPendingPurchase.
                    DeletePendingPurchase(a_productID, a_strTransactionID);
                    m_StoreController.ConfirmPendingPurchase(product);
                    Logger.LogEx("purchaser","确认付费信息 {0} {1}",a_productID,product.transactionID);
                }
                else
                {
                    Logger.Error("ConfirmPendingPurchase failed! product {0} transactionID is not same!",a_productID);
                }
            }
            else
            {
                Logger.Error("ConfirmPendingPurchase failed! product {0} is null",a_productID);       
            }
        }

        //确认所有Pending付费完成，和游戏登录成功后一起被调用
        public void ConfirmAllPendingPurchase()
        {
            // Walks slots 1 to count and confirms each slot whose transaction ID equals the store
            // product's transactionID; since a product holds one transactionID, of two slots for
            // the same product only the one matching it is confirmed.
            if (!_IsInitialized())
            {
                Logger.Error("ConfirmAllPendingPurchase FAIL. Not initialized.");
                return;
            }

            int nCount = GetPendingPurchaseCount();
            string productID;
            string transactionID;
            Product product;
            for (int i = 1; i <= nCount; i++)
            {
                productID = GetPendingPurchaseProductID(i);
                product = m_StoreController.products.WithID(productID);
                if (product != null)
                {
                    transactionID = GetPendingPurchaseTransactionID(i);
                    if (product.transactionID == transactionID)
                    {

                        m_StoreController.ConfirmPendingPurchase(product);
                        Logger.LogEx("purchaser","确认付费信息 {0} {1}",productID,product.transactionID);
                    }
                    else
                    {
                        Logger.Error("ConfirmPendingPurchase failed! product {0} transactionID is not same!",productID);
                    }
                }
                else
                {

                    Logger.Error("ConfirmPendingPurchase failed! product {0} is null",productID);   
                }
            }

            // Runs after the loop whatever each slot's outcome, so records whose product was
            // missing or whose IDs differed are dropped as well; only the count is reset, as
            // DeleteAllPendingPurchase shows.
            DeleteAllPendingPurchase();
        }

        //在商店页面进行恢复购买
        public void RestorePurchases()
        {

            // Only on iPhone and macOS players is the Apple extension asked to replay earlier
            // transactions; replayed purchases come back through ProcessPurchase, and the callback
            // here only logs the result.
            if (!_IsInitialized())
            {
                Logger.Error("RestorePurchases FAIL. Not initialized.");
                return;
            }

            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                 Application.platform == RuntimePlatform.OSXPlayer)
            {
                Logger.LogEx("purchaser","RestorePurchases started ...");

                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                apple.RestoreTransactions((result) => {
                    Logger.LogEx("purchaser","RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
            }
            else
            {
                Logger.Error("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }


        // --- IStoreListener

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Purchasing has succeeded initializing. Collect our Purchasing references.
            Logger.LogEx("purchaser","OnInitialized: PASS");

            // Overall Purchasing system, configured with products for this application.
            m_StoreController = controller;
            // Store specific subsystem, for accessing device-specific store features.
            m_StoreExtensionProvider = extensions;
        }


        /// <summary>
        /// Only logs; the store references stay null, so every later call fails the _IsInitialized
        /// check until a new InitializePurchasing succeeds.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            Logger.Error("OnInitializeFailed InitializationFailureReason:" + error);
        }

        //付费成功后这个接口会被调用
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            // Called by Unity IAP for every completed purchase, including ones replayed at
            // start-up or by RestorePurchases. The record is saved and flushed before Lua is told,
            // and SavePendingPurchase skips an existing product and transaction pair, so a
            // redelivered purchase keeps a single slot.
            Product product = args.purchasedProduct;
            SavePendingPurchase(product.definition.id, product.transactionID, product.receipt);
            Logger.LogEx("purchaser","商品{0}付费成功，交易ID：{1} 收据：{2}",product.definition.id,product.transactionID,product.receipt);
            if (onPruchaseSuccess != null)
            {
                onPruchaseSuccess.BeginPCall();
                onPruchaseSuccess.Push(product.definition.id);
                onPruchaseSuccess.Push(product.transactionID);
                onPruchaseSuccess.Push(product.receipt);
                onPruchaseSuccess.PCall();
                onPruchaseSuccess.EndPCall();
            }

            // Pending keeps the transaction open with the store until the controller's
            // ConfirmPendingPurchase is called, so unconfirmed purchases are delivered again after
            // the next initialization.
            return PurchaseProcessingResult.Pending;
        }

        /// <summary>
        /// Logs the store-specific ID but passes the product's own ID to Lua, together with the
        /// reason converted to int.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {

            Logger.LogEx("purchaser", string.Format( "OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason ));

            if (onPruchaseFail != null)
            {
                onPruchaseFail.BeginPCall();
                onPruchaseFail.Push(product.definition.id);
                onPruchaseFail.Push((int)failureReason);
                onPruchaseFail.PCall();
                onPruchaseFail.EndPCall();
            }
        }
        //获取当前未处理完毕的付费信息数
        public int GetPendingPurchaseCount()
        {
            // Slot indices run from 1 to this value; it is 0 when nothing has been saved.
            return PlayerPrefs.GetInt(kPendingPurchaseCount, 0);
        }

        //获取对应付费信息的商品ID
        public string GetPendingPurchaseProductID(int a_idx)
        {
            // Returns null when no value is stored under the slot's key.
            return PlayerPrefs.GetString(string.Format(kPendingPurchaseData_productID, a_idx), null);
        }

        //获取对应付费信息的交易ID
        public string GetPendingPurchaseTransactionID(int a_idx)
        {
            return PlayerPrefs.GetString(string.Format(kPendingPurchaseData_transactionID, a_idx), null);
        }

        //获取对应付费信息的收据
        public string GetPendingPurchaseReceipt(int a_idx)
        {
            return PlayerPrefs.GetString(string.Format(kPendingPurchaseData_receipt, a_idx), null);
        }

        //删除所有付费信息
        public void DeleteAllPendingPurchase()
        {
            // Resets only the count: slot keys stay in PlayerPrefs but fall outside 1 to count, so
            // readers ignore them and SavePendingPurchase overwrites them starting from slot 1.
            PlayerPrefs.SetInt(kPendingPurchaseCount, 0);
            PlayerPrefs.Save();
            Logger.LogEx("purchaser", string.Format("删除所有的pending内购"));
        }

        //查询付费信息是否已经存在
        public bool IsPendingPurchaseExist(string a_strProductID, string a_strTransactionID)
        {
            // Linear scan over slots 1 to count; a match needs both stored IDs non-empty and equal
            // to the arguments, so an empty query never matches.
            int nCount = PlayerPrefs.GetInt(kPendingPurchaseCount, 0);
            string productID;
            string transactionID;
            for (int i = 1; i <= nCount; i++)
            {
                productID = PlayerPrefs.GetString(string.Format(kPendingPurchaseData_productID, i), null);
                transactionID = PlayerPrefs.GetString(string.Format(kPendingPurchaseData_transactionID, i), null);

                if (!string.IsNullOrEmpty(productID) && productID == a_strProductID
                        && !string.IsNullOrEmpty(transactionID) && transactionID == a_strTransactionID)
                {
                    return true;
                }
            }

            return false;
        }

        //保存付费信息
        public void SavePendingPurchase(string a_strProductID, string a_strTransactionID, string a_strReceipt)
        {
            // All three values must be non-empty; otherwise the call is logged and nothing is
            // stored.
            if (string.IsNullOrEmpty(a_strProductID))
            {
                Logger.Error("SavePendingPurchase Failed! a_strProductID is null");
                return;
            }

            if (string.IsNullOrEmpty(a_strTransactionID))
            {
                Logger.Error("SavePendingPurchase Failed! a_strTransactionID is null");
                return;
            }

            if (string.IsNullOrEmpty(a_strReceipt))
            {
                Logger.Error("SavePendingPurchase Failed! a_strReceipt is null");
                return;
            }

            if (IsPendingPurchaseExist(a_strProductID, a_strTransactionID))
            {
                Logger.LogEx("purchaser", "付费信息已经存在 {0} {1}", a_strProductID, a_strTransactionID);
                return;
            }

            Logger.LogEx("purchaser", "保存付费信息 {0} {1}", a_strProductID, a_strTransactionID);
            // Appends at slot count+1: with count 2 the record goes to slot 3 and count becomes 3.
            // The count is written after the slot strings, and Save flushes all four keys
            // together.
            int nCount = PlayerPrefs.GetInt(kPendingPurchaseCount, 0);
            nCount++;

            PlayerPrefs.SetString(string.Format(kPendingPurchaseData_productID, nCount), a_strProductID);
            PlayerPrefs.SetString(string.Format(kPendingPurchaseData_transactionID, nCount), a_strTransactionID);
            PlayerPrefs.SetString(string.Format(kPendingPurchaseData_receipt, nCount), a_strReceipt);
            PlayerPrefs.SetInt(kPendingPurchaseCount, nCount);
            PlayerPrefs.Save();
        }

        //删除付费信息
        public void DeletePendingPurchase(string a_strProductID, string a_strTransactionID)
        {
            // Removes the first slot whose product ID and transaction ID both match, then shifts
            // later slots down so slots 1 to count stay contiguous; with no match nothing changes
            // and nothing is logged.
            if (string.IsNullOrEmpty(a_strProductID))
            {
                Logger.Error("DeletePendingPurchase Failed! a_strProductID is null");
                return;
            }

            if (string.IsNullOrEmpty(a_strTransactionID))
            {
                Logger.Error("DeletePendingPurchase Failed! a_strTransactionID is null");
                return;
            }

            int nCount = PlayerPrefs.GetInt(kPendingPurchaseCount, 0);
            string productID;
            string transactionID;
            string receipt = null;
            for (int i = 1; i <= nCount; i++)
            {
                productID = PlayerPrefs.GetString(string.Format(kPendingPurchaseData_productID, i), null);
                transactionID = PlayerPrefs.GetString(string.Format(kPendingPurchaseData_transactionID, i), null);

                if (productID == a_strProductID && transactionID == a_strTransactionID)
                {
                    // Example: count 3 with the match at slot 1 copies slot 2 into 1 and slot 3
                    // into 2, then deletes slot 3's keys and sets count to 2; a match at the last
                    // slot skips this loop and only deletes.
                    for (int j = i + 1; j <= nCount; j++)
                    {
                        productID = PlayerPrefs.GetString(string.Format(kPendingPurchaseData_productID, j), null);
                        transactionID = PlayerPrefs.GetString(string.Format(kPendingPurchaseData_transactionID, j), null);
                        receipt = PlayerPrefs.GetString(string.Format(kPendingPurchaseData_receipt, j), null);

                        PlayerPrefs.SetString(string.Format(kPendingPurchaseData_productID, j - 1), productID);
                        PlayerPrefs.SetString(string.Format(kPendingPurchaseData_transactionID, j - 1), transactionID);
                        PlayerPrefs.SetString(string.Format(kPendingPurchaseData_receipt, j-1), receipt);
                    }

                    PlayerPrefs.DeleteKey(string.Format(kPendingPurchaseData_productID, nCount));
                    PlayerPrefs.DeleteKey(string.Format(kPendingPurchaseData_transactionID, nCount));
                    PlayerPrefs.DeleteKey(string.Format(kPendingPurchaseData_receipt, nCount));

                    nCount--;
                    PlayerPrefs.SetInt(kPendingPurchaseCount, nCount);
                    PlayerPrefs.Save();

                    Logger.LogEx("purchaser", "删除付费信息 {0} {1}", a_strProductID, a_strTransactionID);
                    break;
                }
            }
        }

        // others 

        protected override void _Initialize()
        {
            // Runs once when Singleton.Get creates the instance, registering the log module that
            // every Logger.LogEx call in this class uses.
            Logger.RegisterModule("purchaser",true,ELogColor.Aqua);
        }

        protected override void _Clear()
        {

        }

        private bool _IsInitialized()
        {
            // 只有在初始化成功后才认为程序已初始化
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }
    }
}
