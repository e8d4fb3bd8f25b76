/*
 * Analytics stand-ins (not the real services): GameAnalyticsSDK.GameAnalytics, AppsFlyer and
 * Seeds. Nothing is sent anywhere; each call prints one line with what it would send.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameAnalyticsSDK
{
    public enum GAResourceFlowType { Source = 1, Sink = 2 }

    public static class GameAnalytics
    {
        public static void NewBusinessEventGooglePlay(string currency, int amount, string itemType, string itemId, string cartType, string receipt, string signature)
        {
            Debug.Log("GameAnalytics business " + itemType + " " + itemId + " " + amount + " " + currency + " " + cartType);
        }

        public static void NewDesignEvent(string eventName, float eventValue)
        {
            Debug.Log("GameAnalytics design " + eventName + " " + eventValue);
        }

        public static void NewResourceEvent(GAResourceFlowType flowType, string currency, float amount, string itemType, string itemId)
        {
            Debug.Log("GameAnalytics resource " + flowType + " " + currency + " " + amount + " " + itemType + " " + itemId);
        }
    }
}

public static class AppsFlyer
{
    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
    {
        Debug.Log("AppsFlyer event " + eventName + " " + string.Join(" ", eventValues));
    }

    /// <summary>
    /// Nothing is validated here, and no method named through createValidateInAppListener is ever
    /// called back, unlike the AppsFlyer plugin, which reports the validation result to those
    /// methods.
    /// </summary>
    public static void validateReceipt(string publicKey, string purchaseData, string signature, string price, string currency, Dictionary<string, string> extraParams)
    {
        Debug.Log("AppsFlyer validate receipt " + price + " " + currency);
    }

    public static void createValidateInAppListener(string aObject, string callbackMethod, string callbackFailedMethod)
    {
        Debug.Log("AppsFlyer listener " + aObject + " " + callbackMethod + " " + callbackFailedMethod);
    }
}

public class Seeds
{
    public static Seeds Instance { get; } = new Seeds();

    public void RecordIAPEvent(string key, double price)
    {
        Debug.Log("Seeds purchase " + key + " " + price);
    }

    public void RecordSeedsIAPEvent(string key, double price)
    {
        Debug.Log("Seeds in-app message purchase " + key + " " + price);
    }

    public void RequestInAppMessageShowCount(string messageId)
    {
        Debug.Log("Seeds show count " + messageId);
    }
}
