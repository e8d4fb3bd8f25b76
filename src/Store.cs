using UnityEngine;
using System;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

/// <summary>
/// Sample Unity IAP script adding In-App Purchases to a Unity Project.
/// Add this script to a persistent GameObject in your first Unity Scene with the following prerequisites:
///		1. The scene must contain an active EventSystem GameObject - if a project previously had UnityEngine.UI GUI elements,
///		   they needed one in their scene, so it's likely there already.
///		2. This script must be attached to a GameObject.
/// </summary>
public class Store : MonoBehaviour, IStoreListener
{
    //Singleton
    static Store _instance = null;

    public static Store instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject storeObject = GameObject.Find("Store");
                if (storeObject == null)
                {
                    storeObject = new GameObject("Store");
                    DontDestroyOnLoad(storeObject);
                    storeObject.AddComponent<Store>();
                }
                else if (storeObject.GetComponent<Store>() == null)
                    storeObject.AddComponent<Store>();

                _instance = storeObject.GetComponent<Store>();
            }

            return _instance;
        }
    }

    //Messaging
    //////////////////////////////////////////////////////////////////////////
    public static IStoreController m_StoreController;  // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    // List of in-app purchases
    [HideInInspector]
    public string seedsID = null;
    private string kProductIDConsumable = "consumable";
    private string kProductIDNonConsumable = "nonconsumable";
    private string kProductIDSubscription = "subscription";

    //List of products (IN APP)
    private string idbuypearlpack90 = "buypearlpack90"; //So 
    private string idbuypearlpack300 = "buypearlpack300"; //So 
    private string idbuypearlpack1800 = "buypearlpack1800"; //So 
    private string idbuypearlpack3700 = "buypearlpack3700"; //So 
    private string idbuypearlpack8000 = "buypearlpack8000"; //So 
    private string idbuyenergy = "buyenergy"; //So
    private string idbuypearlpack300off = "buypearlpack300off"; //So 
    private string idbuymagicwand300off = "buymagicwand300off"; //So
    private string idbuygold200off = "buygold200off"; //So 
    private string idbuymagicwand = "buymagicwand"; //So 
    private string idbuykeys15 = "buykeys15"; //WT
    private string idbuygold3500 = "buygold3500"; //WT
    private string idbuyheal = "buyheal"; //WT
    private string idbuyswitch = "buyswitch"; //WT

    //APPLE
    private string kProductNameAppleConsumable = "com.unity3d.test.services.purchasing.consumable";
    private string kProductNameAppleNonConsumable = "com.unity3d.test.services.purchasing.nonconsumable";
    private string kProductNameAppleSubscription = "com.unity3d.test.services.purchasing.subscription";

    //List of products
    private string namebuypearlpack90Apple = "com.evsarel.trenga.pearlpack90";//So
    private string namebuypearlpack300Apple = "com.evsarel.trenga.pearlpack300";//So
    private string namebuypearlpack1800Apple = "com.evsarel.trenga.pearlpack1800";//So
    private string namebuypearlpack3700Apple = "com.evsarel.trenga.pearlpack3700";//So
    private string namebuypearlpack8000Apple = "com.evsarel.trenga.pearlpack8000";//So
    private string namebuyenergyApple = "com.evsarel.trenga.energy"; //So
    private string namebuypearlpack300offApple = "com.evsarel.trenga.pearlpack300off"; //So
    private string namebuymagicwand300offApple = "com.evsarel.trenga.magicwand300off"; //So
    private string namebuygold200offApple = "com.evsarel.trenga.gold200off"; //So
    private string namebuymagicwandApple = "com.evsarel.trenga.magicwand";
    private string namebuykeys15Apple = "com.evsarel.trenga.keys15"; //WT
    private string namebuygold3500Apple = "com.evsarel.trenga.gold3500"; //WT
    private string namebuyhealApple = "com.evsarel.trenga.heal"; //WT
    private string namebuyswitchApple = "com.evsarel.trenga.switch"; //WT

    //GOOGLEPLAY
    private string kProductNameGooglePlayConsumable = "com.unity3d.test.services.purchasing.consumable";
    private string kProductNameGooglePlayNonConsumable = "com.unity3d.test.services.purchasing.nonconsumable";
    private string kProductNameGooglePlaySubscription = "com.unity3d.test.services.purchasing.subscription";

    //List of products
    private string namebuypearlpack90Google = "com.evsarel.trenga.pearlpack90";//So
    private string namebuypearlpack300Google = "com.evsarel.trenga.pearlpack300";//So
    private string namebuypearlpack1800Google = "com.evsarel.trenga.pearlpack1800";//So
    private string namebuypearlpack3700Google = "com.evsarel.trenga.pearlpack3700";//So
    private string namebuypearlpack8000Google = "com.evsarel.trenga.pearlpack8000";//So
    private string namebuyenergyGoogle = "com.evsarel.trenga.energy"; //So
    private string namebuypearlpack300offGoogle = "com.evsarel.trenga.pearlpack300off"; //So
    private string namebuymagicwand300offGoogle = "com.evsarel.trenga.magicwand300off"; //So
    private string namebuygold200offGoogle = "com.evsarel.trenga.gold200off"; //So
    private string namebuymagicwandGoogle = "com.evsarel.trenga.magicwand";
    private string namebuykeys15Google = "com.evsarel.trenga.keys15"; //WT
    private string namebuygold3500Google = "com.evsarel.trenga.gold3500"; //WT
    private string namebuyhealGoogle = "com.evsarel.trenga.heal"; //WT
    private string namebuyswitchGoogle = "com.evsarel.trenga.switch"; //WT


    //////////////////////////////////////////////////////////////////////////

    //Data
    StoreManager storemanager;
    public bool seedsinapp = false;
    [HideInInspector]
    public string seedsValue = string.Empty;
    private string publicKeyGP = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";


    //////////////////////////////////////////////////////////////////////////
    private static Action<bool> apt = null;

    private void Awake()
    {
        if (m_StoreController == null)
            InitializePurchasing();
    }

    public void InitializePurchasing()
    {
        //Check if store is initialized
        if (IsInitialized())
            return;

        var module = StandardPurchasingModule.Instance();
        var builder = ConfigurationBuilder.Instance(module);

        //Ingame-Purchase

        builder.AddProduct(idbuypearlpack90, ProductType.Consumable, new IDs() {
            { namebuypearlpack90Apple, AppleAppStore.Name }, { namebuypearlpack90Google, GooglePlay.Name }
        });
		builder.AddProduct(idbuypearlpack300, ProductType.Consumable, new IDs() {
            { namebuypearlpack300Apple, AppleAppStore.Name }, { namebuypearlpack300Google, GooglePlay.Name }
        });
		builder.AddProduct(idbuypearlpack1800, ProductType.Consumable, new IDs() {
            { namebuypearlpack1800Apple, AppleAppStore.Name }, { namebuypearlpack1800Google, GooglePlay.Name }
        });
		builder.AddProduct(idbuypearlpack3700, ProductType.Consumable, new IDs() {
            { namebuypearlpack3700Apple, AppleAppStore.Name }, { namebuypearlpack3700Google, GooglePlay.Name }
        });
		builder.AddProduct(idbuypearlpack8000, ProductType.Consumable, new IDs() {
            { namebuypearlpack8000Apple, AppleAppStore.Name }, { namebuypearlpack8000Google, GooglePlay.Name }
        });
		builder.AddProduct(idbuyenergy, ProductType.Consumable, new IDs() {
            { namebuyenergyApple, AppleAppStore.Name }, { namebuyenergyGoogle, GooglePlay.Name }
        });
		builder.AddProduct(idbuypearlpack300off, ProductType.Consumable, new IDs() {
            { namebuypearlpack300offApple, AppleAppStore.Name }, { namebuypearlpack300offGoogle, GooglePlay.Name }
        });
		builder.AddProduct(idbuymagicwand300off, ProductType.Consumable, new IDs() {
            { namebuymagicwand300offApple, AppleAppStore.Name }, { namebuymagicwand300offGoogle, GooglePlay.Name }
        });
		builder.AddProduct(idbuygold200off, ProductType.Consumable, new IDs() {
            { namebuygold200offApple, AppleAppStore.Name }, { namebuygold200offGoogle, GooglePlay.Name }
        });
        builder.AddProduct(idbuymagicwand, ProductType.Consumable, new IDs() {
            { namebuymagicwandApple, AppleAppStore.Name }, { namebuymagicwandGoogle, GooglePlay.Name }
        });
		builder.AddProduct(idbuykeys15, ProductType.Consumable, new IDs() {
            { namebuykeys15Apple, AppleAppStore.Name }, { namebuykeys15Google, GooglePlay.Name }
        });
		builder.AddProduct(idbuygold3500, ProductType.Consumable, new IDs() {
            { namebuygold3500Apple, AppleAppStore.Name }, { namebuygold3500Google, GooglePlay.Name }
        });
		builder.AddProduct(idbuyheal, ProductType.Consumable, new IDs() {
            { namebuyhealApple, AppleAppStore.Name }, { namebuyhealGoogle, GooglePlay.Name }
        });
        builder.AddProduct(idbuyswitch, ProductType.Consumable, new IDs() {
            { namebuyswitchApple, AppleAppStore.Name }, { namebuyswitchGoogle, GooglePlay.Name }
        });

        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    //CONSUMIBLES
    public void BuyConsumable(string _productID)
    {
        BuyProductID(_productID);
    }
    //NONCONSUMIBLES
    public void BuyNonConsumable()
    {
        BuyProductID(kProductIDNonConsumable);
    }

    //SUSCRIPCIÓN
    public void BuySubscription()
    {
        BuyProductID(kProductIDSubscription);
    }

    void BuyProductID(string productId)
    {
        try
        {
            if (IsInitialized())
            {

                // ... look up the Product reference with the general product identifier and the Purchasing 
                // system's products collection.
                Product product = m_StoreController.products.WithID(productId);
                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));//... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
                    m_StoreController.InitiatePurchase(product);
                }
                // Otherwise ...
                else
                {
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                    if (storemanager == null)
                    {
                        storemanager = FindObjectOfType<StoreManager>();
                    }
                    if (storemanager != null)
                    {
                        storemanager.Error();
                    }
                }
            }
            // Otherwise ...
            else
            {
                Debug.Log("BuyProductID FAIL. Not initialized.");
                if (storemanager == null)
                {
                    storemanager = FindObjectOfType<StoreManager>();
                }
                if (storemanager != null)
                {
                    storemanager.Error();
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
            if (storemanager == null)
            {
                storemanager = FindObjectOfType<StoreManager>();
            }
            if (storemanager != null)
            {
                storemanager.Error();
            }
        }

    }

    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) => {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }


    // --- IStoreListener

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    //enviar compra a GA en compilacion Android Google Play
    private void StoreToGameAnalytcsGP(string _ISO, int _amount, string _type, string _id, string _cartType, string _receipt, string _signature)
    {
        GameAnalyticsSDK.GameAnalytics.NewBusinessEventGooglePlay(_ISO, _amount * 100, _type, _id, _cartType, _receipt, _signature);
    }

    //enviar compra a AF en compilacion Android
    private void StoreToAppsFlyerGP(string _transactionid, string _price, string _iso, string _type, string _receipt)
    {
        Dictionary<string, string> eventValues = new Dictionary<string, string>();

        eventValues.Add("af_revenue", _price);
        eventValues.Add("af_content_type", _type);
        eventValues.Add("af_content_id", _transactionid);
        eventValues.Add("af_currency", _iso);

        AppsFlyer.trackRichEvent("af_purchase", eventValues);

        //the phone must use an account that has a previous purchase recorded
        AppsFlyer.validateReceipt(publicKeyGP, _receipt, "signature test", _price, _iso, eventValues);
        AppsFlyer.createValidateInAppListener("AppsFlyerTrackerCallbacks", "onInAppBillingSuccess", "onInAppBillingFailure");
    }

    //resultado de la validación de recepción
    public void didFinishValidateReceipt(string validateResult)
    {
        print("AppsFlyerTrackerCallbacks:: got didFinishValidateReceipt  = " + validateResult);
    }

    //en caso de error de recepción
    public void didFinishValidateReceiptWithError(string error)
    {
        print("AppsFlyerTrackerCallbacks:: got idFinishValidateReceiptWithError error = " + error);
    }

    //en caso de compra exitosa
    public void onInAppBillingSuccess()
    {
        print("AppsFlyerTrackerCallbacks:: got onInAppBillingSuccess succcess");
    }

    //en caso de error al procesar la compra
    public void onInAppBillingFailure(string error)
    {
        print("AppsFlyerTrackerCallbacks:: got onInAppBillingFailure error = " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        string pathGame = string.Empty;
        if (SceneManager.GetActiveScene().name == Levelsname.GamePlay.ToString())
        {
            pathGame = "Store Gameplay";
        }
        else
        {
            pathGame = "Store Level Select";
        }

        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, idbuypearlpack90, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveLoadTrenga.SetPearl(720);//add pearles
            FxPurchase();
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Pearl, 720, ResourcesItemType.inAppStore, "item06");//GA
            //Enviamos dato a Seeds
            Seeds.Instance.RecordIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));//env
            //GameAnalytics
            StoreToGameAnalytcsGP(args.purchasedProduct.metadata.isoCurrencyCode, (int)args.purchasedProduct.metadata.localizedPrice, "Pearls", idbuypearlpack90, pathGame, args.purchasedProduct.receipt, args.purchasedProduct.transactionID);
            //AppsFlyer
            StoreToAppsFlyerGP(args.purchasedProduct.transactionID, args.purchasedProduct.metadata.localizedPrice.ToString(), args.purchasedProduct.metadata.isoCurrencyCode, args.purchasedProduct.definition.storeSpecificId, args.purchasedProduct.receipt);
        }
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, idbuypearlpack300, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveLoadTrenga.SetPearl(2400);//add pearles
            FxPurchase();
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Pearl, 2400, ResourcesItemType.inAppStore, "item05");//GA
            Seeds.Instance.RecordIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));
            //report to the GameAnalytics
            StoreToGameAnalytcsGP(args.purchasedProduct.metadata.isoCurrencyCode, (int)args.purchasedProduct.metadata.localizedPrice, "Pearls", idbuypearlpack300, pathGame, args.purchasedProduct.receipt, args.purchasedProduct.transactionID);
            //report to the AppsFlyer
            StoreToAppsFlyerGP(args.purchasedProduct.transactionID, args.purchasedProduct.metadata.localizedPrice.ToString(), args.purchasedProduct.metadata.isoCurrencyCode, args.purchasedProduct.definition.storeSpecificId, args.purchasedProduct.receipt);
        }
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, idbuypearlpack1800, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveLoadTrenga.SetPearl(8400);//add pearles
            FxPurchase();
            //Enviar evento
            if (seedsinapp)
            {
                Seeds.Instance.RecordSeedsIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));
                Seeds.Instance.RequestInAppMessageShowCount("box-of-pearls");
                GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Pearl, 8400, ResourcesItemType.inAppStore, "item04");//GA
            }
            else
            {
                Seeds.Instance.RecordIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));
                GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Pearl, 8400, ResourcesItemType.inAppStore, "item03");//GA
            }

            StoreToGameAnalytcsGP(args.purchasedProduct.metadata.isoCurrencyCode, (int)args.purchasedProduct.metadata.localizedPrice, "Pearls", idbuypearlpack1800, pathGame, args.purchasedProduct.receipt, args.purchasedProduct.transactionID);
            StoreToAppsFlyerGP(args.purchasedProduct.transactionID, args.purchasedProduct.metadata.localizedPrice.ToString(), args.purchasedProduct.metadata.isoCurrencyCode, args.purchasedProduct.definition.storeSpecificId, args.purchasedProduct.receipt);
        }
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, idbuypearlpack3700, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveLoadTrenga.SetPearl(30000);//add pearles
            FxPurchase();
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Pearl, 30000, ResourcesItemType.inAppStore, "item02");//GA
            Seeds.Instance.RecordIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));
            //report to the GameAnalytics
            StoreToGameAnalytcsGP(args.purchasedProduct.metadata.isoCurrencyCode, (int)args.purchasedProduct.metadata.localizedPrice, "Pearls", idbuypearlpack3700, pathGame, args.purchasedProduct.receipt, args.purchasedProduct.transactionID);
            //report to the AppsFlyer
            StoreToAppsFlyerGP(args.purchasedProduct.transactionID, args.purchasedProduct.metadata.localizedPrice.ToString(), args.purchasedProduct.metadata.isoCurrencyCode, args.purchasedProduct.definition.storeSpecificId, args.purchasedProduct.receipt);
        }
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, idbuypearlpack8000, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveLoadTrenga.SetPearl(100000);//add pearles
            FxPurchase();
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Pearl, 100000, ResourcesItemType.inAppStore, "item01");//GA
            Seeds.Instance.RecordIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));
            //report to the GameAnalytics
            StoreToGameAnalytcsGP(args.purchasedProduct.metadata.isoCurrencyCode, (int)args.purchasedProduct.metadata.localizedPrice, "Pearls", idbuypearlpack8000, pathGame, args.purchasedProduct.receipt, args.purchasedProduct.transactionID);
            //report to the AppsFlyer
            StoreToAppsFlyerGP(args.purchasedProduct.transactionID, args.purchasedProduct.metadata.localizedPrice.ToString(), args.purchasedProduct.metadata.isoCurrencyCode, args.purchasedProduct.definition.storeSpecificId, args.purchasedProduct.receipt);
        }
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, idbuyenergy, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveLoadTrenga.SetPremiumEnergy(SaveLoadTrenga.GetPremiumEnergy() + 320);//add energy
            FxPurchase();
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Energy, 320, ResourcesItemType.promotionStore, "item22");//GA
            Seeds.Instance.RecordIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));
            //report to the GameAnalytics
            StoreToGameAnalytcsGP(args.purchasedProduct.metadata.isoCurrencyCode, (int)args.purchasedProduct.metadata.localizedPrice, "Energy", idbuyenergy, pathGame, args.purchasedProduct.receipt, args.purchasedProduct.transactionID);
            //report to the AppsFlyer
            StoreToAppsFlyerGP(args.purchasedProduct.transactionID, args.purchasedProduct.metadata.localizedPrice.ToString(), args.purchasedProduct.metadata.isoCurrencyCode, args.purchasedProduct.definition.storeSpecificId, args.purchasedProduct.receipt);
        }
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, idbuypearlpack300off, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveLoadTrenga.SetPearl(24900);//add pearles
            FxPurchase();
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Pearl, 24900, ResourcesItemType.promotionStore, "item23");//GA
            Seeds.Instance.RecordIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));
            //report to the GameAnalytics
            StoreToGameAnalytcsGP(args.purchasedProduct.metadata.isoCurrencyCode, (int)args.purchasedProduct.metadata.localizedPrice, "Pearl OFF", idbuypearlpack300off, pathGame, args.purchasedProduct.receipt, args.purchasedProduct.transactionID);
            //report to the AppsFlyer
            StoreToAppsFlyerGP(args.purchasedProduct.transactionID, args.purchasedProduct.metadata.localizedPrice.ToString(), args.purchasedProduct.metadata.isoCurrencyCode, args.purchasedProduct.definition.storeSpecificId, args.purchasedProduct.receipt);
        }
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, idbuymagicwand300off, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveLoadTrenga.SetMagicWand(4);
            SaveLoadTrenga.SetCoins(20000);
            FxPurchase();
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.MagicWand, 4, ResourcesItemType.promotionStore, "item24");//GA
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Gold, 20000, ResourcesItemType.promotionStore, "item24");//GA
            Seeds.Instance.RecordIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));
            //report to the GameAnalytics
            StoreToGameAnalytcsGP(args.purchasedProduct.metadata.isoCurrencyCode, (int)args.purchasedProduct.metadata.localizedPrice, "Magic Wand OFF", idbuymagicwand300off, pathGame, args.purchasedProduct.receipt, args.purchasedProduct.transactionID);
            //report to the AppsFlyer
            StoreToAppsFlyerGP(args.purchasedProduct.transactionID, args.purchasedProduct.metadata.localizedPrice.ToString(), args.purchasedProduct.metadata.isoCurrencyCode, args.purchasedProduct.definition.storeSpecificId, args.purchasedProduct.receipt);
        }
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, idbuygold200off, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveLoadTrenga.SetCoins(200000);
            FxPurchase();
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Gold, 200000, ResourcesItemType.promotionStore, "item21");//GA
            Seeds.Instance.RecordIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));
            //report to the GameAnalytics
            StoreToGameAnalytcsGP(args.purchasedProduct.metadata.isoCurrencyCode, (int)args.purchasedProduct.metadata.localizedPrice, "Gold OFF", idbuygold200off, pathGame, args.purchasedProduct.receipt, args.purchasedProduct.transactionID);
            //report to the AppsFlyer
            StoreToAppsFlyerGP(args.purchasedProduct.transactionID, args.purchasedProduct.metadata.localizedPrice.ToString(), args.purchasedProduct.metadata.isoCurrencyCode, args.purchasedProduct.definition.storeSpecificId, args.purchasedProduct.receipt);
        }
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, idbuymagicwand, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveLoadTrenga.SetPearl(4200);
            SaveLoadTrenga.SetMagicWand(5);
            FxPurchase();
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Pearl, 4200, ResourcesItemType.contextualStore, "item38");//GA
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.MagicWand, 5, ResourcesItemType.contextualStore, "item38");//GA
            Seeds.Instance.RecordIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));
            //report to the GameAnalytics
            StoreToGameAnalytcsGP(args.purchasedProduct.metadata.isoCurrencyCode, (int)args.purchasedProduct.metadata.localizedPrice, "PEARL MWAND", idbuymagicwand, pathGame, args.purchasedProduct.receipt, args.purchasedProduct.transactionID);
            //report to the AppsFlyer
            StoreToAppsFlyerGP(args.purchasedProduct.transactionID, args.purchasedProduct.metadata.localizedPrice.ToString(), args.purchasedProduct.metadata.isoCurrencyCode, args.purchasedProduct.definition.storeSpecificId, args.purchasedProduct.receipt);
        }
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, idbuykeys15, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveLoadTrenga.SetKey(24);
            FxPurchase();
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Key, 24, ResourcesItemType.contextualStore, "item41");//GA
            Seeds.Instance.RecordIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));
            //report to the GameAnalytics
            StoreToGameAnalytcsGP(args.purchasedProduct.metadata.isoCurrencyCode, (int)args.purchasedProduct.metadata.localizedPrice, "KEY", idbuykeys15, pathGame, args.purchasedProduct.receipt, args.purchasedProduct.transactionID);
            //report to the AppsFlyer
            StoreToAppsFlyerGP(args.purchasedProduct.transactionID, args.purchasedProduct.metadata.localizedPrice.ToString(), args.purchasedProduct.metadata.isoCurrencyCode, args.purchasedProduct.definition.storeSpecificId, args.purchasedProduct.receipt);
        }
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, idbuygold3500, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveLoadTrenga.SetCoins(24000);
            FxPurchase();
            Seeds.Instance.RecordIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Gold, 24000, ResourcesItemType.contextualStore, "item43");//GA
            //report to the GameAnalytics
            StoreToGameAnalytcsGP(args.purchasedProduct.metadata.isoCurrencyCode, (int)args.purchasedProduct.metadata.localizedPrice, "GOLD", idbuygold3500, pathGame, args.purchasedProduct.receipt, args.purchasedProduct.transactionID);
            //report to the AppsFlyer
            StoreToAppsFlyerGP(args.purchasedProduct.transactionID, args.purchasedProduct.metadata.localizedPrice.ToString(), args.purchasedProduct.metadata.isoCurrencyCode, args.purchasedProduct.definition.storeSpecificId, args.purchasedProduct.receipt);
        }
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, idbuyheal, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveLoadTrenga.SetPowerUpHeal(1);
            FxPurchase();
            Seeds.Instance.RecordIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Powerup, 1, ResourcesItemType.inAppStore, "item47");//GA
            //report to the GameAnalytics
            StoreToGameAnalytcsGP(args.purchasedProduct.metadata.isoCurrencyCode, (int)args.purchasedProduct.metadata.localizedPrice, "POWERUP", idbuyheal, pathGame, args.purchasedProduct.receipt, args.purchasedProduct.transactionID);
            //report to the AppsFlyer
            StoreToAppsFlyerGP(args.purchasedProduct.transactionID, args.purchasedProduct.metadata.localizedPrice.ToString(), args.purchasedProduct.metadata.isoCurrencyCode, args.purchasedProduct.definition.storeSpecificId, args.purchasedProduct.receipt);
        }
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, idbuyswitch, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            SaveLoadTrenga.SetPowerUpSwitch(1);
            FxPurchase();
            Seeds.Instance.RecordIAPEvent(args.purchasedProduct.definition.id, ConvertDoubleDecimal(args.purchasedProduct.metadata.localizedPrice));
            GADataSend.instance.SendGAResourcesEvent(GameAnalyticsSDK.GAResourceFlowType.Source, ResourcesCurrencys.Powerup, 1, ResourcesItemType.inAppStore, "item48");//GA
            StoreToGameAnalytcsGP(args.purchasedProduct.metadata.isoCurrencyCode, (int)args.purchasedProduct.metadata.localizedPrice, "POWERUP", idbuyswitch, pathGame, args.purchasedProduct.receipt, args.purchasedProduct.transactionID);
            //report to the AppsFlyer
            StoreToAppsFlyerGP(args.purchasedProduct.transactionID, args.purchasedProduct.metadata.localizedPrice.ToString(), args.purchasedProduct.metadata.isoCurrencyCode, args.purchasedProduct.definition.storeSpecificId, args.purchasedProduct.receipt);
        }
        // Otherwise ...
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            if (storemanager == null)
            {
                storemanager = FindObjectOfType<StoreManager>();
            }
            if (storemanager != null)
            {
                storemanager.Error();
            }
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }

    private void FxPurchase()
    {
        if (storemanager == null)
        {
            storemanager = FindObjectOfType<StoreManager>();
        }
        if (storemanager != null)
        {
            storemanager.BoughtPopup();
        }

    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        if (storemanager == null)
        {
            storemanager = FindObjectOfType<StoreManager>();
        }
        if (storemanager != null)
        {
            storemanager.Error();
        }
    }

    public double ConvertDoubleDecimal(decimal decimalVal)
    {
        // Convert decimal to double.
        double doubleVal = Convert.ToDouble(decimalVal);
        Console.WriteLine("{0} as a double is: {1}",
            decimalVal, doubleVal);
        // Convert back to decimal.
        try
        {
            decimalVal = Convert.ToDecimal(doubleVal);
            Console.WriteLine("{0} as a decimal is: {1}",
               doubleVal, decimalVal);
        }
        catch (OverflowException)
        {
            Console.WriteLine("Overflow in double-to-double conversion.");
        }
        return doubleVal;
    }


}
