/*
 * Turns app-store answers into static events. A paid purchase raises OnProductPurchasedEvent with
 * quantity 1, a cancel raises its own event, and any other answer raises the fail event.
 * RestoreIAP treats a null table as failure and otherwise replays each product through the
 * purchase event.
 */
using System;
using System.Collections.Generic;

namespace RRPlugin {

    public class RRIAP {

        public static event Action<string, int> OnProductPurchasedEvent;
        public static event Action OnProductPurchasedFailEvent;
        public static event Action OnProductPurchasedCancelEvent;
        public static event Action OnProductRestoredEvent;
        public static event Action OnProductRestoreFailedEvent;

        public void PurchaseProduct(string aProductID) {
            switch (AppStore.Purchase(aProductID)) {
                case ePurchaseAnswer.Paid:
                    OnProductPurchasedEvent?.Invoke(aProductID, 1);
                    break;
                case ePurchaseAnswer.Cancelled:
                    OnProductPurchasedCancelEvent?.Invoke();
                    break;
                // Covers Failed and any other value of ePurchaseAnswer.
                default:
                    OnProductPurchasedFailEvent?.Invoke();
                    break;
            }
        }

        /// <summary>
        /// Each paid product comes back through OnProductPurchasedEvent, then OnProductRestoredEvent.
        /// </summary>
        public void RestoreIAP() {
            Dictionary<string, int> products = AppStore.Restore();
            if (products == null) {
                OnProductRestoreFailedEvent?.Invoke();
                return;
            }
            // An empty table still ends with OnProductRestoredEvent, so handlers cannot take that
            // event to mean at least one product came back.
            foreach (KeyValuePair<string, int> product in products) {
                OnProductPurchasedEvent?.Invoke(product.Key, product.Value);
            }
            OnProductRestoredEvent?.Invoke();
        }
    }
}
