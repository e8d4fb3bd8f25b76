/*
 * Sends the game's analytics through GameAnalytics: SetGAData a design event named
 * "event:id" with its value, SendGAResourcesEvent a resource gained or spent.
 */
using UnityEngine;
using GameAnalyticsSDK;

public enum ResourcesCurrencys {
    Gold,
    Pearl,
    Energy,
    MagicWand,
    Key,
    Powerup
}

public enum ResourcesItemType {
    inAppStore,
    promotionStore,
    contextualStore
}

public class GADataSend : MonoBehaviour {

    public static GADataSend instance;

    void Awake() {
        instance = this;
    }

    public void SetGAData(string _event, string _id, float _value) {
        GameAnalytics.NewDesignEvent(_event + ":" + _id, _value);
    }

    public void SendGAResourcesEvent(GAResourceFlowType _flow, ResourcesCurrencys _currency, float _amount, ResourcesItemType _itemType, string _itemId) {
        GameAnalytics.NewResourceEvent(_flow, _currency.ToString(), _amount, _itemType.ToString(), _itemId);
    }
}
