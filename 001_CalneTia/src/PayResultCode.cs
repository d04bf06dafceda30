/// <summary>
/// Result code of a payment, the second field of the "mode;code;text" message the plugin sends to
/// PurchaseManager.OnPayResult. Code 2 is a cancel (PluginAgency.OnSelectPayView).
/// </summary>
public enum PayResultCode
{
    PayOK = 0,
    PayFaild = 1,
    PayCancel = 2,
    PayOrderFaild = 3,

    // 001: the order request failed before the plugin was called (PurchaseManager)
    kPayFail = PayFaild,
}
