// Stand-in for the Apple App Store (StoreKit) behind Unity3DAppleStoreListener: no store here, so every purchase answers unpaid; only a test's own call may mark one product paid.
using System.Collections.Generic;

public static class AppleAppStore
{
    private static readonly Dictionary<string, string> ms_TestReceipts = new Dictionary<string, string>();

    /// <summary>
    /// Test hook: the next purchase of productId is paid and returns receipt.
    /// </summary>
    public static void SetPaidForTest(string productId, string receipt)
    {
        ms_TestReceipts[productId] = receipt;
    }

    /// <summary>
    /// Returns the receipt of a paid purchase, or null when the purchase is not paid.
    /// </summary>
    public static string Purchase(string productId)
    {
        string receipt;
        if (null == productId || !ms_TestReceipts.TryGetValue(productId, out receipt))
        {
            return null;
        }
        ms_TestReceipts.Remove(productId);
        return receipt;
    }
}
