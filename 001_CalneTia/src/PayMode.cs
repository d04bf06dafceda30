/// <summary>
/// Payment plugins. PurchaseManager loads a plugin by the member's ToString(), which is the Java
/// class name, so the plugin names are declared first: for a value with several names ToString()
/// gives the first one declared. The other names are the ones the game (002) uses for the same
/// channels.
/// </summary>
public enum PayMode
{
    IAPIOS = 0,
    IAPAliPay,
    IAPGooglePay,
    IAPAibeiPay,

    // 002: Apple in-app purchase (PluginAgency: iOS product ID, no order request)
    aty = IAPIOS,
    // 002: Apple receipts confirmed by the server (NetMall)
    AppStore = IAPIOS,
    // 002: Alipay (PluginAgency: "Ali" channel, Ali product ID)
    sangsoo = IAPAliPay,
    // 002: Google Play (PluginAgency: Google product ID and trade page)
    jiaoyouba = IAPGooglePay,
    // 002: Aibei (PluginAgency: "Aibei" channel, Aibei product ID)
    aibei = IAPAibeiPay,
}
