// Stand-in for the app store's billing, which is not rebuilt: it answers unpaid, so a purchase
// fails and a restore finds nothing. Only a test's own call sets it otherwise.
using System.Collections.Generic;

public enum ePurchaseAnswer { Paid, Cancelled, Failed }

public static class AppStore {
    public static readonly Dictionary<string, int> PaidProducts = new Dictionary<string, int>();
    public static bool CancelsPurchase;
    public static bool Reachable = true;

    public static ePurchaseAnswer Purchase(string aProductID) {
        if (CancelsPurchase) {
            return ePurchaseAnswer.Cancelled;
        }
        return Reachable && PaidProducts.ContainsKey(aProductID) ? ePurchaseAnswer.Paid : ePurchaseAnswer.Failed;
    }

    /// <summary>
    /// The paid products with their quantities, or null when the store can't be reached.
    /// </summary>
    public static Dictionary<string, int> Restore() {
        return Reachable ? new Dictionary<string, int>(PaidProducts) : null;
    }
}
